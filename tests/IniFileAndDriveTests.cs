/*
 * Tests the settings file calls and DriveInfo. With no file, reading must return 0 and fill in
 * defaults. Data and a password that are written must read back as written, and a second data
 * write must replace the first while the password stays. The drive test needs a mounted fixed C:
 * drive with free space.
 */
using System;
using DrawTools;
using Xunit;

namespace PaintDraw.Tests
{
    public class IniFileAndDriveTests
    {
        [Fact]
        public void WithNoIniFileTheDefaultsAreRead()
        {
            // Removing the file first gives the read its no-file case.
            IniFile.Remove();
            string basicFile = "", infoName = "", infoTel = "";

            Assert.Equal(0, clsCreateIniFile.ReadIniData_Key(ref basicFile, ref infoName, ref infoTel));
            Assert.Equal("C:\\", basicFile);
            Assert.Equal("防災センター", infoName);
            Assert.Equal("000-000-00000", infoTel);
        }

        [Fact]
        public void WrittenDataIsReadBackAndASecondWriteReplacesIt()
        {
            try
            {
                string basicFile = "", infoName = "", infoTel = "", passwd = "";
                Assert.Equal(0, clsCreateIniFile.WriteIniPassword_Key("KEY-1234"));
                Assert.Equal(0, clsCreateIniFile.WriteIniData_Key("D:\\plans\\1F.bmp", "本社 防災センター", "03-1111-2222"));
                clsCreateIniFile.ReadIniData_Key(ref basicFile, ref infoName, ref infoTel);
                Assert.Equal("D:\\plans\\1F.bmp", basicFile);
                Assert.Equal("本社 防災センター", infoName);
                Assert.Equal("03-1111-2222", infoTel);

                clsCreateIniFile.WriteIniData_Key("D:\\plans\\1F.bmp", "支店", "06-3333-4444");
                clsCreateIniFile.ReadIniData_Key(ref basicFile, ref infoName, ref infoTel);
                Assert.Equal("D:\\plans\\1F.bmp", basicFile);
                Assert.Equal("支店", infoName);
                Assert.Equal("06-3333-4444", infoTel);

                Assert.Equal(0, clsCreateIniFile.ReadIniPassword_Key(ref passwd));
                Assert.Equal("KEY-1234", passwd);
            }
            finally
            {
                // Runs even when an assertion fails, so later tests still start with no file.
                IniFile.Remove();
            }
        }

        [Fact]
        public void DriveCIsAMountedFixedDrive()
        {
            DriveInfo drive = new DriveInfo("C:\\");

            Assert.True(drive.IsFixed);
            Assert.True(drive.IsMounted);
            Assert.True(drive.FreeSpace > 0);
            Assert.True(drive.TotalSpace >= drive.FreeSpace);
            Assert.NotEqual("", drive.FileSystem);
            // The root must end in a backslash; a bare "C:" is expected to throw.
            Assert.Throws<ArgumentException>(() => new DriveInfo("C:"));
        }
    }
}
