/*
 * Checks each algorithm's distance, similarity, threshold verdict and display name on small
 * hand-made inputs, then on inputs whose summed differences exceed int's range, then on empty
 * inputs. Expected values are written as the formulas they come from.
 */
using System.Linq;
using System.Text;
using DupliFinder.Processing;
using Xunit;

namespace DupliFinder.Tests
{
    public class ComparisonAlgorithmTests
    {
        [Fact]
        public void LevenshteinCountsEditsAndStaysBelowItsThreshold()
        {
            ComparisonAlgorithm algorithm = new Levenshtein();
            byte[] first = Encoding.ASCII.GetBytes("kitten"), second = Encoding.ASCII.GetBytes("sitting");

            Assert.Equal(3.0f, algorithm.Distance(first, second));
            // With the longer length 7, 100 * (1 - 3/7) = 100 * 4/7, about 57.1, compared to three
            // decimal places.
            Assert.Equal(100.0f * 4 / 7, algorithm.Similarity(first, second), 3);
            Assert.True(algorithm.Similarity(first, second) < algorithm.SimilarityThreshold);
            Assert.Equal("Levenshtein", algorithm.ToString());
        }

        [Fact]
        public void MaeTruncatesTheMeanAbsoluteErrorOverTheShorterLength()
        {
            ComparisonAlgorithm algorithm = new MAE();
            byte[] first = { 10, 20 }, second = { 13, 24, 99 };

            // The 99 is past the shorter length; 7 / 2 truncates to 3.
            Assert.Equal(3.0f, algorithm.Distance(first, second));
            // The expected similarity divides the distance by 255, the largest byte difference,
            // rather than by a length: 100 * (1 - 3/255), about 98.8.
            Assert.Equal(100.0f * (1 - 3.0f / 255), algorithm.Similarity(first, second), 3);
            Assert.True(algorithm.Similarity(first, second) >= algorithm.SimilarityThreshold);
            Assert.Equal("Mean Absolute Error", algorithm.ToString());

            // A sum of 255 over 8.5 million bytes is past int's range.
            byte[] zeros = new byte[8500000], full = Enumerable.Repeat((byte)255, zeros.Length).ToArray();
            // 255 * 8,500,000 = 2,167,500,000, above int.MaxValue of 2,147,483,647, yet the
            // expected mean is still 255.
            Assert.Equal(255.0f, algorithm.Distance(zeros, full));
        }

        [Fact]
        public void MseTruncatesTheMeanSquaredErrorOverTheShorterLength()
        {
            ComparisonAlgorithm algorithm = new MSE();
            byte[] first = { 5, 5 }, second = { 6, 7, 200 };

            // The 200 is past the shorter length; (1 + 4) / 2 truncates to 2.
            Assert.Equal(2.0f, algorithm.Distance(first, second));
            // Here the divisor is 65025, which is 255 squared, giving about 99.997.
            Assert.Equal(100.0f * (1 - 2.0f / 65025), algorithm.Similarity(first, second), 3);
            Assert.True(algorithm.Similarity(first, second) >= algorithm.SimilarityThreshold);
            Assert.Equal("Mean Squared Error", algorithm.ToString());

            // A sum of 65025 over 40000 bytes is past int's range.
            byte[] zeros = new byte[40000], full = Enumerable.Repeat((byte)255, zeros.Length).ToArray();
            // 65025 * 40,000 = 2,601,000,000, above int.MaxValue; this largest possible distance
            // gives similarity 0.
            Assert.Equal(65025.0f, algorithm.Distance(zeros, full));
            Assert.Equal(0.0f, algorithm.Similarity(zeros, full));
        }

        [Fact]
        public void EmptyInputs()
        {
            ComparisonAlgorithm algorithm = new Levenshtein();
            byte[] empty = { }, three = { 1, 2, 3 };

            Assert.Equal(3.0f, algorithm.Distance(empty, three));
            Assert.Equal(3.0f, algorithm.Distance(three, empty));
            // A distance of 3 over the longer length 3 gives 0, while two empty inputs give 100
            // through the zero-length check.
            Assert.Equal(0.0f, algorithm.Similarity(empty, three));
            Assert.Equal(100.0f, algorithm.Similarity(empty, empty));

            foreach (ComparisonAlgorithm mean in new ComparisonAlgorithm[] { new MAE(), new MSE() })
            {
                // Both means are expected to score 0 for an empty input against a non-empty one,
                // and 100 for two empty inputs.
                Assert.Equal(0.0f, mean.Similarity(three, empty));
                Assert.Equal(100.0f, mean.Similarity(empty, empty));
            }
        }
    }
}
