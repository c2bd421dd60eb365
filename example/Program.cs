/*
 * Builds three samples, prints the linear kernel for two pairs of them, labels the samples, writes
 * the labels to the file named by the first argument, then reads that file into a fresh Label and
 * prints each sample's categories.
 */
using System;

namespace Microsoft.Research.Sigma.Example
{
    /// <summary>
    /// Shows the linear kernel and the labels of a few samples
    /// </summary>
    public class Program
    {
        public static void Main(String[] args)
        {
            var samples = new Sample[]
            {
                new Sample(1, new double[] { 3, 4, 0 }),
                new Sample(2, new double[] { 4, 3, 0 }),
                new Sample(3, new double[] { 0, 0, 5 }),
            };
            var kernel = new KernelLinear();
            // Samples 1 and 2 have inner product 3*4 + 4*3 = 24 and both have norm 5.
            Console.WriteLine("kernel(1, 2) = " + kernel.CalcKernel(samples[0], samples[1]));
            // Samples 1 and 3 share no nonzero feature, so their inner product is 0.
            Console.WriteLine("kernel(1, 3) = " + kernel.CalcKernel(samples[0], samples[2]));

            // sample 1 has two labels
            var label = new Label();
            label.AddPair("fruit", samples[0]);
            label.AddPair("red", samples[0]);
            label.AddPair("fruit", samples[1]);
            label.AddPair("vegetable", samples[2]);
            // args[0] must be given, because the same path is written here and read back below.
            label.WriteToFile(args[0]);

            var read = new Label();
            read.Read(args[0]);
            foreach (var sample in samples)
            {
                Console.WriteLine(sample.Id + ": " + String.Join(", ", read.GetCatogries(sample.Id)));
            }
        }
    }
}
