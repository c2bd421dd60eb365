/*
 * Xunit facts for KernelLinear and Label: kernel values on small vectors, lookups by id and by
 * category, reading and writing the "category id" text format, and merging. The file tests use a
 * temporary file and delete it.
 */
using System;
using System.IO;
using Xunit;

namespace Microsoft.Research.Sigma.Tests
{
    public class SigmaTests
    {
        static Sample cat = new Sample(7, new double[] { 3, 4 });
        static Sample dog = new Sample(2, new double[] { 4, 3 });

        [Fact]
        public void LinearKernelIsCosineAndZeroForZeroVector()
        {
            var kernel = new KernelLinear();
            // 24 / (5 * 5) = 0.96, compared to ten decimal places.
            Assert.Equal(0.96, kernel.CalcKernel(cat, dog), 10);
            // The zero vector has norm 0, yet the expected value is 0, not NaN.
            Assert.Equal(0, kernel.CalcKernel(cat, new Sample(1, new double[] { 0, 0 })));
        }

        [Fact]
        public void AddPairIsLookedUpBothWays()
        {
            var label = new Label();
            label.AddPair("pet", cat);
            label.AddPair("animal", cat);
            label.AddPair("pet", dog);
            // Categories come back in the order they were added; unknown keys give an empty result
            // rather than null.
            Assert.Equal(new[] { "pet", "animal" }, label.GetCatogries(7));
            Assert.Equal(new[] { cat, dog }, label.GetSamples("pet"));
            Assert.Empty(label.GetCatogries(99));
            Assert.Empty(label.GetSamples("none"));
        }

        [Fact]
        public void ReadGivesLabelsAndFalseOnBadFile()
        {
            var file = Path.GetTempFileName();
            var label = new Label();
            File.WriteAllText(file, "pet   7\nanimal 7\n");
            Assert.True(label.Read(file));
            Assert.Equal(new[] { "pet", "animal" }, label.GetCatogries(7));
            // A non-numeric id, a missing id or a missing file makes Read return false.
            File.WriteAllText(file, "pet seven\n");
            Assert.False(new Label().Read(file));
            File.WriteAllText(file, "pet\n");
            Assert.False(new Label().Read(file));
            File.Delete(file);
            Assert.False(new Label().Read(file));
        }

        [Fact]
        public void WriteToFileSortsIdsAndReadsBack()
        {
            var file = Path.GetTempFileName();
            var label = new Label();
            label.AddPair("pet", cat);
            label.AddPair("pet", dog);
            label.WriteToFile(file);
            // dog (id 2) was added after cat (id 7) but is written first.
            Assert.Equal(new[] { "pet 2", "pet 7" }, File.ReadAllLines(file));
            var read = new Label();
            Assert.True(read.Read(file));
            Assert.Equal(new[] { "pet" }, read.GetCatogries(2));
            File.Delete(file);
        }

        [Fact]
        public void MergeAddsOtherPairsAndKeepsOwn()
        {
            var label = new Label();
            label.AddPair("pet", cat);
            var other = new Label();
            other.AddPair("animal", dog);
            label.Merge(other);
            // Merge keeps cat's own category and adds the pair from other.
            Assert.Equal(new[] { "pet" }, label.GetCatogries(7));
            Assert.Equal(new[] { dog }, label.GetSamples("animal"));
        }
    }
}
