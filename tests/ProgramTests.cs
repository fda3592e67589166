/*
 * Calls Main in-process. The contact word must return 0 and leave the name and phone readable from
 * the settings file, and an unknown word must return 2.
 */
using DrawTools;
using Xunit;

namespace PaintDraw.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ContactIsKeptInTheSettings()
        {
            try
            {
                Assert.Equal(0, Program.Main(new[] { "contact", "テスト防災センター", "012-345-6789" }));

                string basicFile = "", infoName = "", infoTel = "";
                Assert.Equal(0, clsCreateIniFile.ReadIniData_Key(ref basicFile, ref infoName, ref infoTel));
                Assert.Equal("テスト防災センター", infoName);
                Assert.Equal("012-345-6789", infoTel);
            }
            finally
            {
                // Removing the file keeps the no-file defaults test valid.
                IniFile.Remove();
            }
        }

        [Fact]
        public void AnUnknownWordGivesExitCode2()
        {
            Assert.Equal(2, Program.Main(new[] { "circle" }));
        }
    }
}
