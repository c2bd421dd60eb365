using System;

namespace Microsoft.Research.Sigma
{
    /// <summary>
    /// One sample: its id and its feature vector
    /// </summary>
    public class Sample
    {
        public Sample(int id, double[] features)
        {
            Id = id;
            Features = features;
        }

        public int Id { get; }

        public double[] Features { get; }

        /// <summary>
        /// Euclidean length of the feature vector
        /// </summary>
        public double TwoNorm
        {
            get
            {
                double sum = 0;
                foreach (var value in Features)
                {
                    sum += value * value;
                }
                return Math.Sqrt(sum);
            }
        }
    }
}
