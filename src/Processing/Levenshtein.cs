/*
 * Computes the edit distance between two byte arrays, the fewest single-byte insertions, deletions
 * and substitutions that turn one into the other, keeping only two rows of the table and swapping
 * their roles after each row.
 */
using System;
using System.Linq;

namespace DupliFinder.Processing
{
    class Levenshtein : ComparisonAlgorithm
    {
        public Levenshtein() : base() { }

        public override float Distance(byte[] first, byte[] second)
        {
            Int32 len1 = first.Length, len2 = second.Length;
            Int32 srcNdx, reuse;
            Int32[][] dstCol;

            // An empty side costs one edit per byte of the other, so empty against three bytes
            // gives 3.
            if (len1 == 0) return len2;
            if (len2 == 0) return len1;

            // set up for loop
            srcNdx = 0;
            // srcNdx marks the row for the previous prefix, reuse the row being filled; they
            // always differ.
            reuse = 1;
            dstCol = new Int32[2][];
            dstCol[srcNdx] = new Int32[len2 + 1];
            dstCol[reuse] = new Int32[len2 + 1];

            // init column zero, with the destination value being the target index
            for (int idx = 0; idx <= len2; idx++)
                dstCol[srcNdx][idx] = idx;

            for (int s = 1; s <= len1; s++)
            {
                dstCol[reuse][0] = s;
                for (int t = 1; t <= len2; t++)
                {
                    int first_val = dstCol[srcNdx][t] + 1,                           // "deletion"
                       second_val = dstCol[reuse][t - 1] + 1,                        // "insertion"
                        third_val = dstCol[srcNdx][t - 1] + // "substitution - did a change occur?
                         (first[s - 1].Equals(second[t - 1]) ? 0 : 1);
                    // Example: {1,2} against {2} gives rows [0,1], [1,1], [2,1], so distance 1.
                    dstCol[reuse][t] = Math.Min(first_val, Math.Min(second_val, third_val));
                }

                // Prepare for next iteration
                if (srcNdx == 0)
                    srcNdx = 1;
                else
                    srcNdx = 0;

                // Reverse the values
                if (reuse == 0)
                    reuse = 1;
                else
                    reuse = 0;
            }

            // After the final swap srcNdx points at the last filled row, whose last cell is the
            // full distance.
            return dstCol[srcNdx][len2];
        }

        public override float SimilarityThreshold
        {
            get { return 65.0f; }
        }

        public override string ToString()
        {
            return Properties.Resources.strLevenshtein;
        }
    }
}
