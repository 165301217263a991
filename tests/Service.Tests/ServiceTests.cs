/*
 * Checks four services resolved from the shared test container against files under its Root
 * folder. They cover user settings overriding defaults, reading and writing a blank settings file,
 * checksum update and validation, and dropping volatile elements on save. Each test uses its own
 * file name, so tests sharing Root do not touch each other's files.
 */
using System.IO;
using System.Xml.Linq;
using Ixdalin.BT.RPS.Service.ConfigurationPacker;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.BT.RPS.Service.Xml;
using Xunit;

namespace Service.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void Settings_take_the_user_file_over_the_default()
        {
            var settings = ServiceContainer.Resolve<ISettings>();
            // XDG_DATA_HOME points at Root/data, so this is the folder in which the settings
            // service finds user.settings.
            var folder = Path.Combine(ServiceContainer.Root, "data", "Ixdalin", "FSP-5000-RPS");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "user.settings"), "{ \"NumberOfComPortsToCheck\": 7 }");

            // The user file gives 7 while the default is 15: Get must prefer the user value and
            // GetDefault must ignore it.
            Assert.Equal(7, settings.Get(SettingName.NumberOfComPortsToCheck).ToInteger());
            Assert.Equal(15, settings.GetDefault(SettingName.NumberOfComPortsToCheck).ToInteger());
        }

        [Fact]
        public void An_empty_settings_file_reads_as_no_settings_and_can_be_written()
        {
            var jsonSettings = ServiceContainer.Resolve<IJsonSettings>();
            var file = Path.Combine(ServiceContainer.Root, "empty.settings");
            // A single space, not an empty file, is the input that must read as no setting.
            File.WriteAllText(file, " ");

            Assert.Null(jsonSettings.Get(SettingName.NumberOfComPortsToCheck, file));
            jsonSettings.Set(new Setting(SettingName.NumberOfComPortsToCheck) { Value = 7 }, file);
            Assert.Contains("NumberOfComPortsToCheck", File.ReadAllText(file));
        }

        [Fact]
        public void Checksum_validates_a_saved_file_and_rejects_a_changed_one()
        {
            var packer = ServiceContainer.Resolve<IConfigurationPacker>();
            var file = Path.Combine(ServiceContainer.Root, "checksum.xml");
            File.WriteAllText(file, "<configuration>\n  <panel name=\"Panel-1\" />\n</configuration>");

            // Updating adds an xmlValidation element, after which validation passes without
            // throwing; changing Panel-1 to Panel-2 afterwards must make it throw
            // ValidationException.
            packer.UpdateChecksum(file);
            packer.ValidateChecksum(file);
            Assert.Contains("<xmlValidation>", File.ReadAllText(file));

            File.WriteAllText(file, File.ReadAllText(file).Replace("Panel-1", "Panel-2"));
            Assert.Throws<ValidationException>(() => packer.ValidateChecksum(file));
        }

        [Fact]
        public void Saving_a_configuration_drops_volatile_elements_and_keeps_the_rest()
        {
            var file = Path.Combine(ServiceContainer.Root, "save.xml");
            var kept = new XElement("panel", new XAttribute("name", "Panel-1"), new XElement("module", new XAttribute("slot", "3")));
            // The state element carries volatile="true" and must be dropped, while the panel and
            // its module must come back unchanged under deep comparison.
            new XElement("configuration", kept, new XElement("state", new XAttribute("volatile", "true"))).Save(file);

            // The request is filled through a callback with the file path and a flag marking it as
            // a configuration file.
            ServiceContainer.Resolve<ISanitizeXml>().Sanitize(r => { r.FilePath = file; r.IsConfigurationFile = true; });

            Assert.True(XNode.DeepEquals(new XElement("configuration", kept), XElement.Load(file)));
        }
    }
}
