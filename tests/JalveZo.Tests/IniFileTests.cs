using System.IO;
using Xunit;

namespace JalveZo.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ReadsEmptyForWhatIsMissingAndWritesFileSectionAndKey()
        {
            string path = Path.Combine(Path.GetTempPath(), "jalvezo-inifile.ini");
            File.Delete(path);
            IniFile ini = new IniFile(path);
            Assert.Equal("", ini.IniReadValue("ArmASettings", "ArmAPfad"));

            ini.IniWriteValue("ArmASettings", "ArmAPfad", @"C:\Arma 3\", path);
            ini.IniWriteValue("ArmAParameter", "RAM", "true", path);
            ini.IniWriteValue("ArmAParameter", "RAMStauts", "8 GB", path);
            ini.IniWriteValue("ArmAParameter", "RAM", "false", path);

            Assert.Equal(@"C:\Arma 3\", ini.IniReadValue("ArmASettings", "ArmAPfad"));
            Assert.Equal("false", ini.IniReadValue("ArmAParameter", "RAM"));
            Assert.Equal("8 GB", ini.IniReadValue("ArmAParameter", "RAMStauts"));
            Assert.Equal("", ini.IniReadValue("ArmASettings", "RAM"));
            Assert.Equal("", ini.IniReadValue("SteamSettings", "SteamPfad"));
            Assert.Equal(new[] { "[ArmASettings]", @"ArmAPfad=C:\Arma 3\", "[ArmAParameter]", "RAM=false", "RAMStauts=8 GB" }, File.ReadAllLines(path));
        }
    }
}
