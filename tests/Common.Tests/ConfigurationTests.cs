/*
 * Checks two services taken from the shared container: sanitizing a saved configuration file, and
 * upgrading a configuration by one account version.
 */
using System;
using System.IO;
using System.Xml.Linq;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.BT.RPS.Service.ConfigurationPacker;
using Ixdalin.BT.RPS.Service.Xml;
using RAMV.GlobalSettings;
using Xunit;

namespace Common.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void Saving_a_configuration_rounds_module_currents_up_and_keeps_the_rest()
        {
            var sanitize = CommonContainer.Resolve<ISanitizeXml>();
            var file = Path.Combine(CommonContainer.Root, "save.xml");
            // Builds input and expected output with the same shape, so they differ only in the
            // currentConsumption value.
            XElement Configuration(string current) => new XElement("CONFIG_NETWORK",
                new XElement("LSN1500_MODULE", new XElement("label", "Loop 1"), new XElement("currentConsumption", current), new XElement("shortCircuit", "260")));
            Configuration("12.1").Save(file);

            sanitize.Sanitize(request => { request.FilePath = file; request.IsConfigurationFile = true; });

            // 12.1 becomes 13, rounded up to a whole number; the label, shortCircuit and element
            // order stay as they were.
            Assert.True(XNode.DeepEquals(Configuration("13"), XElement.Load(file)));
        }

        [Fact]
        public void Upgrading_a_configuration_copies_it_one_account_version_up_under_a_new_name()
        {
            var upgrade = CommonContainer.Resolve<IUpgradeConfiguration>();
            // The panel types of the two account versions (the database seed holds only the classic one).
            CDatabaseManager.GetInstance().ExecuteNonQuery("INSERT INTO PanelTypes (PanelTypeID, Name, PIFDataFile, PanelSource, ProductID, NoOfAreas) VALUES (9, 'FPA5000 2.14', '', 0, 1, 1), (10, 'FPA5000 2.15', '', 0, 1, 1)");
            var account = CAccountData.Create();
            account.GUID = CUtility.GetGUID();
            account.Name = "Site";
            // Panel type 9 matches account version index 9 given to the upgrade below; index 10 is
            // the target.
            account.PanelType = 9;
            account.Type = "FPA5000 2.14";
            CDatabaseManager.GetInstance().InsertRecord(DataType.Account, account);
            var folder = Path.Combine(CGlobalSettings.GetDataBaseFolder(), "Site");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Site.xml"), "<CONFIG_NETWORK>\n  <NODES><NODE><netGroup>1</netGroup><file>Site.xml</file></NODE></NODES>\n</CONFIG_NETWORK>\n");

            // The source configuration is found by the account's GUID.
            var response = upgrade.UpgradeTo(new Ixdalin.BT.RPS.Domain.Configuration { Guid = Guid.Parse(account.GUID), AccountVersionIndex = 9 }, 10);

            Assert.Equal(UpgradeResult.Ok, response.Result);
            var upgraded = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.Account, response.ConfigurationId);
            // The copy is a new account named with the suffix _V215, carrying panel type 10 and
            // its type name.
            Assert.Equal(("Site_V215", (short)10, "FPA5000 2.15"), (upgraded.Name, upgraded.PanelType, upgraded.Type));
            Assert.Equal(Path.Combine(CGlobalSettings.GetDataBaseFolder(), "Site_V215", "Site_V215.xml"), response.FilePath);
            // The node's file reference inside the configuration is renamed along with the file
            // itself.
            Assert.Contains("<file>Site_V215.xml</file>", File.ReadAllText(response.FilePath));
            // The test fails if this call throws, so the rewritten file must carry a valid
            // checksum.
            CommonContainer.Resolve<IConfigurationPacker>().ValidateChecksum(response.FilePath);
        }
    }
}
