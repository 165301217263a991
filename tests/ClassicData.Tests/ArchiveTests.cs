using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BRATEZA;
using BRATEZA.Archive;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;
using Xunit;

namespace ClassicData.Tests
{
    /// <summary>
    /// The history export, the import's name clash and the operator list's delete rule, run on
    /// the database of ClassicDataTests; the dialogs they open are answered by a timer.
    /// </summary>
    public class ArchiveTests
    {
        static ArchiveTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ClassicDataTests).TypeHandle);
        }

        private static CDatabaseManager Db => CDatabaseManager.GetInstance();

        /// <summary>
        /// Answers every modal message box with eAnswer and hands other modal forms to oOther;
        /// the texts of the forms seen are collected in oSeen.
        /// </summary>
        private static Timer Answer(DialogResult eAnswer, List<string> oSeen, Action<Form> oOther = null)
        {
            Timer oTimer = new Timer { Interval = 100 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    oSeen.Add(oForm.GetType().Name + ": " + string.Join(" | ", oForm.Controls.Cast<Control>().Select(c => c.Text)));
                    if (oOther != null && !oForm.GetType().FullName.Contains("MessageBox"))
                        oOther(oForm);
                    else
                        oForm.DialogResult = eAnswer;
                }
            };
            oTimer.Start();
            return oTimer;
        }

        [Fact]
        public void HistoryExport_WritesInsertedRowsToXmlAndCsv()
        {
            Db.ExecuteNonQuery("INSERT INTO tblHistoryGroupEvents (EventID, GroupID) VALUES (7001, 1)");
            foreach (string sDetails in new[] { "first", "second" })
            {
                CHistoryData oHistory = CHistoryData.Create();
                oHistory.HistoryID = CUtility.GetGUID();
                oHistory.EventID = "7001";
                oHistory.EventDate = new DateTime(2024, 3, 1, 12, 0, 0);
                oHistory.CreateDate = DateTime.Now;
                oHistory.PanelGUID = CUtility.GetGUID();
                oHistory.AccountNum = "0042";
                oHistory.AreaNum = "1";
                oHistory.Details = sDetails;
                oHistory.EventName = "Alarm";
                oHistory.PanelName = "HistPanel";
                Db.InsertRecord(DataType.History, oHistory);
            }
            string sFolder = Path.Combine(Path.GetTempPath(), "histexport-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            var oSeen = new List<string>();
            using (Answer(DialogResult.OK, oSeen))
            {
                foreach (string sFile in new[] { "History.XML", "History.csv" })
                {
                    CHistoryExportXML oExport = new CHistoryExportXML();
                    oExport.FilterString = "PanelName = 'HistPanel'";
                    oExport.ExportData(Path.Combine(sFolder, sFile));
                }
            }
            Assert.DoesNotContain(oSeen, s => s.StartsWith("CErrorLog"));

            XmlDocument oXml = new XmlDocument();
            oXml.Load(Path.Combine(sFolder, "History.XML"));
            XmlNodeList oRecords = oXml.DocumentElement.SelectNodes("History");
            Assert.Equal(2, oRecords.Count);
            Assert.Equal(new[] { "first", "second" }, oRecords.Cast<XmlNode>().Select(n => n["Details"].InnerText).OrderBy(s => s));
            Assert.Equal("0042", oRecords[0]["Account_No"].InnerText);
            Assert.Contains("2024", oRecords[0]["Date_Time_Stamp"].InnerText);

            string[] aCsv = File.ReadAllLines(Path.Combine(sFolder, "History.csv"));
            Assert.Equal("\"Panel Name\",\"Date/Time Stamp\",\"Account No\",\"Area No\",\"Event Type\",\"Details\"", aCsv[0]);
            Assert.Equal(3, aCsv.Length);
            Assert.All(aCsv.Skip(1), s => Assert.StartsWith("\"HistPanel\",", s));
        }

        [Fact]
        public void Import_NameClash_AsksForANewName()
        {
            CAccountData oAccount = CAccountData.Create();
            oAccount.GUID = CUtility.GetGUID();
            oAccount.Name = "Clash";
            oAccount.PifDataFile = "Clash.xml";
            oAccount.Category = "U";
            oAccount.PanelType = 1;
            oAccount.LastModified = DateTime.Now;
            Db.InsertRecord(DataType.Account, oAccount);
            string sAccountFolder = Path.Combine(CGlobalSettings.GetDataBaseFolder(), "Clash");
            Directory.CreateDirectory(sAccountFolder);
            File.WriteAllText(Path.Combine(sAccountFolder, "Clash.xml"), "<Configuration>clash</Configuration>");

            string sFile = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".exp");
            CExportSelection oSelection = new CExportSelection();
            oSelection.AddExportCandidate(new Guid(oAccount.GUID), oAccount.Name);
            CExportXML oExport = new CExportXML(oSelection, false);
            oExport.LoggedUser = "ADMIN";
            oExport.ExportData(sFile);

            var oSeen = new List<string>();
            Hashtable oAccountOrg = new Hashtable();
            CImportXML oImport = new CImportXML(oAccountOrg) { LoggedUser = "ADMIN" };
            global::Archive.ImportConfigurationResponse oResponse;
            using (Answer(DialogResult.OK, oSeen, oForm =>
            {
                Control[] aText = oForm.Controls.Find("txtRevisedPnlName", false);
                aText[0].Text = "Clash2";
                ((Button)oForm.Controls.Find("btnOK", false)[0]).PerformClick();
            }))
            {
                oResponse = oImport.ImportData(sFile);
            }

            Assert.Null(oResponse.ImportException);
            Assert.Equal(global::Archive.ImportConfigurationResponse.ImportConfigurationResult.Success, oResponse.ConfigurationResult);
            Assert.Single(oSeen, s => s.StartsWith("CChangeImportPanelName") && s.Contains("Clash already exists"));
            Assert.Equal(1, oImport.ImportedAccountsCount);
            Assert.Equal("Clash", oAccountOrg["Clash2"]);
            DataRow[] aRows = Db.GetDataTable(TableType.PanelAccount).Select("Name = 'Clash2'");
            Assert.Single(aRows);
            Assert.NotEqual(oAccount.GUID, aRows[0]["KeyValue"].ToString());
            Assert.Equal("<Configuration>clash</Configuration>",
                File.ReadAllText(Path.Combine(Path.Combine(CGlobalSettings.GetDataBaseFolder(), "Clash2"), "Clash2.xml")));
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void OperatorList_DeletesOnlyOperatorsThatAreNotBuiltIn(bool bBuiltIn, int iRemaining)
        {
            string sKey = "ADMIN";
            if (!bBuiltIn)
            {
                COperatorData oOperator = COperatorData.Create();
                oOperator.GUID = sKey = CUtility.GetGUID();
                oOperator.UserName = "DEL" + sKey.Substring(1, 6);
                oOperator.Name = "To delete";
                oOperator.Password = "PW";
                oOperator.AuthorityLevel = 1;
                Db.InsertRecord(DataType.Operator, oOperator);
            }
            COperatorList oList = COperatorList.GetInstance();
            oList.OperatorData = (COperatorData)Db.GetRecord(DataType.Operator, "ADMIN");
            var oSeen = new List<string>();
            using (Answer(DialogResult.Yes, oSeen))
            {
                oList.Delete(new ArrayList { sKey });
            }
            Assert.Equal(iRemaining, Db.GetDataTable(TableType.Operator).Select("KeyValue = '" + sKey + "'").Length);
        }
    }
}
