/*
 * Checks Methods.ShredFile on a 12000-byte temporary file. The tests cover overwrite passes, file
 * size, deletion and the error path for a missing file, using progress bars whose maximum matches
 * the pass count. A new file is written before each test and removed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WelraNex.ElsaTo.Tests
{
    public class MethodsTests : IDisposable
    {
        private readonly string path = Path.GetTempFileName();
        /// <summary>
        /// Every byte is i % 251 + 1, ranging from 1 to 251: for example, i = 250 gives 251 and i =
        /// 251 gives 1. No original byte is zero, so an all-zero result shows the data was
        /// overwritten.
        /// </summary>
        private readonly byte[] original = Enumerable.Range(0, 12000).Select(i => (byte)(i % 251 + 1)).ToArray();
        private readonly ProgressBar fileBar = new ProgressBar { Maximum = 3 };
        private readonly ProgressBar masterBar = new ProgressBar { Maximum = 3 };

        public MethodsTests()
        {
            File.WriteAllBytes(path, original);
        }

        public void Dispose()
        {
            // File.Delete does nothing when the file is already gone, as it is after the delete
            // and missing-file tests.
            File.Delete(path);
        }

        [Fact]
        public void ShredFile_OverwritesWithZerosTheGivenTimes_KeepingTheSize()
        {
            Methods.ShredFile(path, 3, false, true, false, fileBar);

            byte[] shredded = File.ReadAllBytes(path);
            Assert.Equal(original.Length, shredded.Length);
            Assert.All(shredded, b => Assert.Equal(0, b));
            Assert.Equal(3, fileBar.Value);
        }

        [Fact]
        public void ShredFile_FollowsTheRandomSizeAndDeleteOptions()
        {
            Methods.ShredFile(path, 3, true, true, false, fileBar);
            byte[] shredded = File.ReadAllBytes(path);
            Assert.Equal(original.Length, shredded.Length);
            Assert.NotEqual(original, shredded);
            Assert.Contains(shredded, b => b != 0);

            Methods.ShredFile(path, 1, false, false, false);
            long size = new FileInfo(path).Length;
            // With the fourth argument false, the size may change; for 12000 bytes, the accepted
            // range is 6000 to 17999.
            Assert.InRange(size, original.Length / 2, original.Length * 3 / 2 - 1);

            Methods.ShredFile(path, 1, false, true, true);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ShredFile_OfAMissingFile_ShowsTheErrorAndStillAdvancesTheBars()
        {
            File.Delete(path);

            var captions = Dialogs.Close(() => Methods.ShredFile(path, 3, false, true, false, fileBar, masterBar));

            Assert.Equal(new[] { "ElsaTo Message" }, captions);
            Assert.Equal(3, fileBar.Value);
            Assert.Equal(3, masterBar.Value);
        }
    }
}
