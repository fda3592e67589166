/*
 * Tests clsCommon helpers for files, folders, rounding, dates and processes. Each test works in a
 * fresh temp folder with a random name, which Dispose deletes with its contents. The file helpers
 * fill a caller's array and count through ref parameters.
 */
using System;
using System.IO;
using System.Linq;
using DrawTools;
using Xunit;

namespace PaintDraw.Tests
{
    public class clsCommonTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "PaintDrawTests_" + Guid.NewGuid().ToString("N"));

        public clsCommonTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string NewFile(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, name);
            return path;
        }

        [Fact]
        public void GetAllFilesAppendsTheMatchingFilesAfterThoseHeld()
        {
            string lower = NewFile("a.csv");
            string upper = NewFile("b.CSV");
            string mixed = NewFile("CSVnotes.Csv");
            NewFile("c.txt");
            string[] files = new string[] { "held" };
            int count = 1;

            // Matching is expected to be case-sensitive: *.csv finds only a.csv, which is appended
            // after "held" and raises the count from 1 to 2.
            clsCommon.GetAllFiles(folder, "*.csv", ref files, ref count);
            Assert.Equal(new[] { "held", lower }, files);
            Assert.Equal(2, count);

            // 大文字の .CSV も、混ざった .Csv も数える
            clsCommon.GetAllFiles(folder, "*CSV*", ref files, ref count);
            Assert.Equal(new[] { "held", lower }, files.Take(2));
            // The order of new matches isn't fixed, so they are sorted before comparing.
            Assert.Equal(new[] { mixed, upper }, files.Skip(2).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(4, count);

            string[] before = files;
            clsCommon.GetAllFiles(folder, "*.bin", ref files, ref count);
            // No match must keep the same array object and the same count.
            Assert.Same(before, files);
            Assert.Equal(4, count);

            // With count 0 the placeholder is overwritten, so * gives exactly the four files.
            files = new string[] { "" };
            count = 0;
            clsCommon.GetAllFiles(folder, "*", ref files, ref count);
            Assert.Equal(new[] { "CSVnotes.Csv", "a.csv", "b.CSV", "c.txt" }, files.Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(4, count);
        }

        [Fact]
        public void GetSubfoldersListsEveryFolderSorted()
        {
            Directory.CreateDirectory(Path.Combine(folder, "zeta"));
            Directory.CreateDirectory(Path.Combine(folder, "alpha", "beta"));
            string[] subFolders = null;
            int count = 0;

            clsCommon.GetSubfolders(folder, ref subFolders, ref count);

            // Nested folders are expected too, in ordinal order: alpha, then alpha's beta, then
            // zeta.
            Assert.Equal(new[] { Path.Combine(folder, "alpha"), Path.Combine(folder, "alpha", "beta"), Path.Combine(folder, "zeta") }, subFolders);
            Assert.Equal(3, count);
        }

        [Fact]
        public void FilesAreDeleted()
        {
            string readOnly = NewFile("locked.dat");
            File.SetAttributes(readOnly, FileAttributes.ReadOnly);
            // Read-only must not block the delete, and deleting the same path again must not
            // throw.
            clsCommon.Delete_File(readOnly);
            Assert.False(File.Exists(readOnly));
            clsCommon.Delete_File(readOnly);

            string tmp1 = NewFile("1.tmp");
            string tmp2 = NewFile("2.tmp");
            string kept = NewFile("3.dat");
            Assert.True(clsCommon.Delete_FileAll(folder, "*.tmp"));
            Assert.False(File.Exists(tmp1) || File.Exists(tmp2));
            Assert.True(File.Exists(kept));
            // False is expected for a folder that doesn't exist.
            Assert.False(clsCommon.Delete_FileAll(Path.Combine(folder, "missing"), "*.tmp"));
        }

        [Fact]
        public void To_HalfAjustRoundsHalfAwayFromZero()
        {
            // Halves round away from zero: 1.25 gives 1.3 and -1.25 gives -1.3. A negative digit
            // count rounds to tens, so 125 gives 130.
            Assert.Equal(1.3, clsCommon.To_HalfAjust(1.25, 1));
            Assert.Equal(-1.3, clsCommon.To_HalfAjust(-1.25, 1));
            Assert.Equal(1.2, clsCommon.To_HalfAjust(1.249, 1));
            Assert.Equal(130, clsCommon.To_HalfAjust(125, -1));
        }

        [Fact]
        public void IsDateKnowsLeapYearsAndRanges()
        {
            // 29 February is accepted only in a leap year; month 13 and day 0 are rejected.
            Assert.True(clsCommon.IsDate(2024, 2, 29));
            Assert.False(clsCommon.IsDate(2023, 2, 29));
            Assert.False(clsCommon.IsDate(2024, 13, 1));
            Assert.False(clsCommon.IsDate(2024, 1, 0));
        }

        [Fact]
        public void Get_Now_DateGivesTwoDigitMonthAndDayShifted()
        {
            // Taken before the call, so both see the same day unless midnight passes in between.
            DateTime expected = DateTime.Now.AddDays(-40);
            clsCommon.Get_Now_Date(-40);

            Assert.Equal(expected.ToString("yyyy"), clsCommon.Now_DateYYStr);
            Assert.Equal(expected.ToString("MM"), clsCommon.Now_DateMMStr);
            Assert.Equal(expected.ToString("dd"), clsCommon.Now_DateDDStr);
        }

        [Fact]
        public void KillingAProcessThatDoesNotExist()
        {
            // int.MaxValue is not a running process id: -1 is expected from KillProcess, and 0
            // when no mono process has that id.
            Assert.Equal(-1, clsCommon.KillProcess(int.MaxValue));
            Assert.Equal(0, clsCommon.Kill_ProcessName_Id("mono", int.MaxValue));
        }
    }
}
