using System;

namespace DupliFinder.Processing
{
    class MSE : ComparisonAlgorithm
    {
        public override float Similarity(byte[] first, byte[] second)
        {
            // maxError is 255², the largest squared byte difference, so a mean of 0 maps to 100
            // and 65025 to 0.
            float dstMse = Distance(first, second),
                maxError = (int)Math.Pow(255, 2)
            ;

            return 100.0f * (1 - (dstMse / maxError)); // normalization 
        }

        /// <summary>
        /// Mean over the shorter length, truncated; differences 1 and 2 give (1+4)/2 = 2.
        /// With one side empty the distance is the largest, 65025; with both, 0.
        /// </summary>
        public override float Distance(byte[] first, byte[] second)
        {
            long dst = 0;
            int len = first.Length > second.Length ? second.Length : first.Length;
            if (len == 0) return first.Length == second.Length ? 0 : 65025;

            for (int i = 0; i < len; i++)
                dst += (int)Math.Pow(first[i] - second[i], 2);

            return dst / len;
        }

        public override float SimilarityThreshold
        {
            get { return 97.0f; }
        }

        public override string ToString()
        {
            return DupliFinder.Properties.Resources.strMSE;
        }
    }
}
