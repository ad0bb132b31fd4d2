using System;

namespace DupliFinder.Processing
{
    class MAE : ComparisonAlgorithm
    {
        public override float Similarity(byte[] first, byte[] second)
        {
            float dst = Distance(first, second);

            // 255 is the largest per-byte difference, so a mean of 0 maps to 100 and 255 to 0.
            return 100.0f * (1 - (dst / 255.0f)); // normalization 
        }

        /// <summary>
        /// Bytes past the shorter length are ignored; integer division truncates, e.g. 7 over 2
        /// bytes gives 3. With one side empty the distance is the largest, 255; with both, 0.
        /// </summary>
        public override float Distance(byte[] first, byte[] second)
        {
            long dst = 0;
            int len = first.Length > second.Length ? second.Length : first.Length;
            if (len == 0) return first.Length == second.Length ? 0 : 255;

            for (int i = 0; i < len; i++)
                dst += Math.Abs(first[i] - second[i]);

            return dst / len;
        }

        public override float SimilarityThreshold
        {
            get { return 87.0f; }
        }

        public override string ToString()
        {
            return DupliFinder.Properties.Resources.strMAE;
        }
    }
}
