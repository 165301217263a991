/*
 * Runs every test against one database, which CDatabaseManager creates in a fresh temp folder. It
 * checks the built-in ADMIN operator and its checksum rule, and that security settings allow an
 * operation by operator level.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BRATEZA.ConfigurationSettings;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.Encryption;
using RAMV.GlobalSettings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClassicData.Tests
{
    /// <summary>
    /// One database for all tests, created by CDatabaseManager from its script in a temp folder
    /// (the data folder follows XDG_DATA_HOME under Mono).
    /// </summary>
    public class ClassicDataTests
    {
        /// <summary>
        /// Must run before CDatabaseManager is first used, because the database location is read
        /// from XDG_DATA_HOME; each run gets a new, empty folder.
        /// </summary>
        static ClassicDataTests()
        {
            string sHome = Path.Combine(Path.GetTempPath(), "classicdata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sHome);
        }

        private static CDatabaseManager Db => CDatabaseManager.GetInstance();

        [Fact]
        public void OperatorList_HoldsBuiltInAdmin_WhoseChecksumRuleHoldsOnceThePasswordIsSet()
        {
            // Proves the environment variable took effect before the singleton was built.
            Assert.StartsWith(Path.GetTempPath(), CGlobalSettings.GetServerDBFile());
            DataTable oOperators = Db.GetDataTable(TableType.Operator);
            Assert.Contains(oOperators.Rows.Cast<DataRow>(), r => (string)r["UserName"] == "ADMIN");

            var oAdmin = (COperatorData)Db.GetRecord(DataType.Operator, "ADMIN");
            var oCrypt = new CCrypt();
            Assert.True(oAdmin.Builtin);
            // The seed row has no checksum: the code's rule finds it wrong until a password is set.
            Assert.NotEqual(oCrypt.EncryptString(oAdmin.UserName + oAdmin.Password + oAdmin.AuthorityLevel), oAdmin.CheckSum);

            oAdmin.Password = "TESTPW";
            // The checksum is the encrypted concatenation of user name, password and authority
            // level, the same rule the assertion above and the one at the end check.
            oAdmin.CheckSum = oCrypt.EncryptString(oAdmin.UserName + oAdmin.Password + oAdmin.AuthorityLevel);
            Db.SetRecord(DataType.Operator, oAdmin);

            // Reads back through the OperatorName lookup, not the key lookup, so the stored
            // password and checksum are seen by that path too.
            var oLogin = (COperatorData)Db.GetRecord(DataType.OperatorName, "ADMIN");
            Assert.Equal("TESTPW", oLogin.Password);
            Assert.Equal(oCrypt.EncryptString(oLogin.UserName + oLogin.Password + oLogin.AuthorityLevel), oLogin.CheckSum);
        }

        [Theory]
        [InlineData(5, 4, false)]
        [InlineData(5, 5, true)]
        public void Security_AllowsByLevel(short iMinLevel, short iOperatorLevel, bool bAllowed)
        {
            // The settings singleton is reloaded from the database before and after the change.
            // The final check therefore sees the stored minimum level, not a value left in memory.
            CSecuritySettings.ReloadData();
            CSecuritySettings oSettings = CSecuritySettings.GetInstance();
            oSettings.LoggedUser = "ADMIN";
            CSecurity oSetting = oSettings.Items((short)SecuredOperations.Lists_Operators_Delete);
            oSetting.MinimumLevel = iMinLevel;
            oSetting.Dirty = true;
            oSettings.Update();

            CSecuritySettings.ReloadData();
            oSettings = CSecuritySettings.GetInstance();
            oSettings.SecurityLevel = iOperatorLevel;
            // The level boundary is inclusive: with a minimum of 5, level 4 is refused and level 5
            // allowed.
            Assert.Equal(bAllowed, oSettings.OperationAllowed(SecuredOperations.Lists_Operators_Delete));
        }
    }
}
