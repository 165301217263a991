using System;
using System.Collections;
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
            Assert.StartsWith(Path.GetTempPath(), CGlobalSettings.GetServerDBFile());
            DataTable oOperators = Db.GetDataTable(TableType.Operator);
            Assert.Contains(oOperators.Rows.Cast<DataRow>(), r => (string)r["UserName"] == "ADMIN");

            var oAdmin = (COperatorData)Db.GetRecord(DataType.Operator, "ADMIN");
            var oCrypt = new CCrypt();
            Assert.True(oAdmin.Builtin);
            // The seed row has no checksum: the code's rule finds it wrong until a password is set.
            Assert.NotEqual(oCrypt.EncryptString(oAdmin.UserName + oAdmin.Password + oAdmin.AuthorityLevel), oAdmin.CheckSum);

            oAdmin.Password = "TESTPW";
            oAdmin.CheckSum = oCrypt.EncryptString(oAdmin.UserName + oAdmin.Password + oAdmin.AuthorityLevel);
            Db.SetRecord(DataType.Operator, oAdmin);

            var oLogin = (COperatorData)Db.GetRecord(DataType.OperatorName, "ADMIN");
            Assert.Equal("TESTPW", oLogin.Password);
            Assert.Equal(oCrypt.EncryptString(oLogin.UserName + oLogin.Password + oLogin.AuthorityLevel), oLogin.CheckSum);
        }

        [Fact]
        public void Operator_AddChangeDelete()
        {
            var oOperator = COperatorData.Create();
            oOperator.GUID = CUtility.GetGUID();
            oOperator.UserName = "JOE";
            oOperator.Name = "Joe";
            oOperator.Password = "PW";
            oOperator.AuthorityLevel = 3;
            Assert.True(Db.CheckDuplicateRecord(TableType.Operator, "JOE"));
            Db.InsertRecord(DataType.Operator, oOperator);
            Assert.False(Db.CheckDuplicateRecord(TableType.Operator, "JOE"));

            oOperator.Name = "Joe Changed";
            oOperator.AuthorityLevel = 7;
            Db.SetRecord(DataType.Operator, oOperator);
            var oRead = (COperatorData)Db.GetRecord(DataType.Operator, oOperator.GUID);
            Assert.Equal("Joe Changed", oRead.Name);
            Assert.Equal(7, oRead.AuthorityLevel);
            Assert.Equal("PW", oRead.Password);
            Assert.False(oRead.Builtin);

            Db.DeleteRecord(DataType.Operator, new ArrayList { oOperator.GUID });
            Assert.Throws<BRATEZA.ExceptionHandler.NoRecordException>(() => Db.GetRecord(DataType.Operator, oOperator.GUID));
        }

        [Fact]
        public void Activity_WrittenThroughSettings_IsReadBack()
        {
            CActivityTypeSettings.GetInstance().WriteToActivity(eActivityTypesID.Login, "ADMIN", "unit test login");
            DataTable oActivity = Db.GetDataTable(TableType.Activity);
            DataRow oRow = oActivity.Rows.Cast<DataRow>().Single(r => (string)r["Details"] == "unit test login");
            var oData = (CActivityData)Db.GetRecord(DataType.Activity, oRow["KeyValue"]);
            Assert.Equal((short)eActivityTypesID.Login, oData.ActivityTypeID);
            Assert.Equal("ADMIN", oData.Group);
            Assert.True((DateTime.Now - oData.CreateDate).TotalMinutes < 5);
        }

        [Theory]
        [InlineData(5, 4, false)]
        [InlineData(5, 5, true)]
        [InlineData(5, 15, true)]
        public void Security_AllowsByLevel(short iMinLevel, short iOperatorLevel, bool bAllowed)
        {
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
            Assert.Equal(bAllowed, oSettings.OperationAllowed(SecuredOperations.Lists_Operators_Delete));
        }
    }
}
