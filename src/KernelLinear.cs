namespace Microsoft.Research.Sigma
{
    /// <summary>
    /// Kernel class that implements the Linear kernel
    /// </summary>
    public class KernelLinear : Kernel
    {
        /// <summary>
        /// Calculates the linear kernel evaluation on the given pair
        /// </summary>
        /// <param name="a">First sample pair</param>
        /// <param name="b">Second sample pair</param>
        /// <returns>Kernel evaluation</returns>
        protected override double CalcSingleKernel(Sample a, Sample b)
        {
            // A zero-length vector would divide by zero and give NaN, so it counts as unrelated.
            if ((a.TwoNorm==0)||(b.TwoNorm==0))
                return 0;

            // returns the cosine angle between two vectors
            return InnerProduct(a, b) / a.TwoNorm / b.TwoNorm;
        }

    }
}
