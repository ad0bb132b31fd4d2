/*
 * Reads the two files named on the command line and, for each of three comparison algorithms,
 * prints the distance, the similarity and whether that similarity reaches the algorithm's
 * threshold. It returns 1 on a wrong argument count and 0 otherwise.
 */
using System;
using System.IO;
using DupliFinder.Processing;

namespace DupliFinder
{
    static class Program
    {
        /// <summary>
        /// DupliFinder.exe FIRST SECOND: compares the two files' bytes with each algorithm.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: DupliFinder.exe FIRST SECOND");
                return 1;
            }

            // Both files are read whole into memory; a missing file throws rather than producing
            // an exit code.
            byte[] first = File.ReadAllBytes(args[0]), second = File.ReadAllBytes(args[1]);
            ComparisonAlgorithm[] algorithms = { new Levenshtein(), new MAE(), new MSE() };

            foreach (ComparisonAlgorithm algorithm in algorithms)
            {
                float similarity = algorithm.Similarity(first, second);
                Console.WriteLine("{0}: distance {1}, similarity {2:0.0}, {3}", algorithm,
                    algorithm.Distance(first, second), similarity,
                    similarity >= algorithm.SimilarityThreshold ? "duplicates" : "not duplicates");
            }

            return 0;
        }
    }
}
