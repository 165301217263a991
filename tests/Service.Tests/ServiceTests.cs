using System.IO;
using Ixdalin.BT.RPS.Service.ConfigurationPacker;
using Ixdalin.BT.RPS.Service.Settings;
using Xunit;

namespace Service.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void Settings_take_the_user_file_over_the_default()
        {
            var settings = ServiceContainer.Resolve<ISettings>();
            var folder = Path.Combine(ServiceContainer.Root, "data", "Ixdalin", "FSP-5000-RPS");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "user.settings"), "{ \"NumberOfComPortsToCheck\": 7 }");

            Assert.Equal(7, settings.Get(SettingName.NumberOfComPortsToCheck).ToInteger());
            Assert.Equal(15, settings.GetDefault(SettingName.NumberOfComPortsToCheck).ToInteger());
        }

        [Fact]
        public void Checksum_validates_a_saved_file_and_rejects_a_changed_one()
        {
            var packer = ServiceContainer.Resolve<IConfigurationPacker>();
            var file = Path.Combine(ServiceContainer.Root, "checksum.xml");
            File.WriteAllText(file, "<configuration>\n  <panel name=\"Panel-1\" />\n</configuration>");

            packer.UpdateChecksum(file);
            packer.ValidateChecksum(file);
            Assert.Contains("<xmlValidation>", File.ReadAllText(file));

            File.WriteAllText(file, File.ReadAllText(file).Replace("Panel-1", "Panel-2"));
            Assert.Throws<ValidationException>(() => packer.ValidateChecksum(file));
        }
    }
}
