using System;

namespace Microsoft.Research.Sigma
{
    /// <summary>
    /// Base class of the kernels on pairs of samples
    /// </summary>
    public abstract class Kernel
    {
        /// <summary>
        /// Evaluates the kernel on the given pair
        /// </summary>
        public double CalcKernel(Sample a, Sample b)
        {
            return CalcSingleKernel(a, b);
        }

        protected abstract double CalcSingleKernel(Sample a, Sample b);

        /// <summary>
        /// Sum of the products of the features that both samples have
        /// </summary>
        protected double InnerProduct(Sample a, Sample b)
        {
            double sum = 0;
            int length = Math.Min(a.Features.Length, b.Features.Length);
            for (int i = 0; i < length; i++)
            {
                sum += a.Features[i] * b.Features[i];
            }
            return sum;
        }
    }
}
