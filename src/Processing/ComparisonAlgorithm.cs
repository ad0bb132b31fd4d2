using System;

namespace DupliFinder.Processing
{
    /// <summary>
    /// Base of the algorithms that compare two byte arrays.
    /// </summary>
    abstract class ComparisonAlgorithm
    {
        /// <summary>
        /// How far apart first and second are; 0 when they are alike.
        /// </summary>
        public abstract float Distance(byte[] first, byte[] second);

        /// <summary>
        /// Similarity from 0 to 100: the distance over its largest possible value, the longer
        /// input's length, so two empty inputs are identical (100).
        /// </summary>
        public virtual float Similarity(byte[] first, byte[] second)
        {
            int longer = Math.Max(first.Length, second.Length);
            if (longer == 0) return 100.0f;

            return 100.0f * (1 - (Distance(first, second) / longer));
        }

        /// <summary>
        /// The similarity from which two inputs count as duplicates.
        /// </summary>
        public abstract float SimilarityThreshold { get; }
    }
}
