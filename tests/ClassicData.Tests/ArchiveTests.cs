/*
 * Runs three routines against the shared test database: the history export to XML and CSV, the
 * operator list's delete, and the panel pick. The Answer helper closes each modal form these
 * routines open and records what each form showed. The tests then check the written files and
 * database rows, and which dialogs appeared.
 */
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
    /// The history export, the operator list's delete rule and the panel pick, run on the database of
    /// ClassicDataTests; the dialogs they open are answered by a timer.
    /// </summary>
    public class ArchiveTests
    {
        static ArchiveTests()
        {
            // Forces ClassicDataTests' static constructor to run first, so XDG_DATA_HOME points at
            // its temp folder before this class touches the database; a class constructor runs at
            // most once, so both classes share one folder and one database.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ClassicDataTests).TypeHandle);
        }

        private static CDatabaseManager Db => CDatabaseManager.GetInstance();

        /// <summary>
        /// Answers every modal form with eAnswer; the texts of the forms seen are collected in oSeen.
        /// </summary>
        private static Timer Answer(DialogResult eAnswer, List<string> oSeen)
        {
            // This is the Windows Forms timer: its Tick runs on the UI thread's message loop, and
            // a modal dialog pumps that loop, so the tick still fires while ShowDialog blocks the
            // test.
            Timer oTimer = new Timer { Interval = 100 };
            oTimer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot first, because setting DialogResult closes the form and
                // changes OpenForms while it would otherwise be enumerated.
                foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    oSeen.Add(oForm.GetType().Name + ": " + string.Join(" | ", oForm.Controls.Cast<Control>().Select(c => c.Text)));
                    // Setting DialogResult on a modal form ends its ShowDialog with that result;
                    // disposing the returned timer in a using block stops the answering.
                    oForm.DialogResult = eAnswer;
                }
            };
            oTimer.Start();
            return oTimer;
        }

        [Fact]
        public void HistoryExport_WritesInsertedRowsToXmlAndCsv()
        {
            // The history rows below carry EventID 7001, and this row in tblHistoryGroupEvents
            // with GroupID 1 is inserted before them.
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
                // The same exporter class writes both files; only the extension of the target path
                // differs, and the checks below expect XML from one and CSV from the other.
                foreach (string sFile in new[] { "History.XML", "History.csv" })
                {
                    CHistoryExportXML oExport = new CHistoryExportXML();
                    oExport.FilterString = "PanelName = 'HistPanel'";
                    oExport.ExportData(Path.Combine(sFolder, sFile));
                }
            }
            // Every modal form is recorded by type name, so an error dialog raised during either
            // export would show up here as an entry starting with CErrorLog.
            Assert.DoesNotContain(oSeen, s => s.StartsWith("CErrorLog"));

            XmlDocument oXml = new XmlDocument();
            oXml.Load(Path.Combine(sFolder, "History.XML"));
            XmlNodeList oRecords = oXml.DocumentElement.SelectNodes("History");
            Assert.Equal(2, oRecords.Count);
            // The order of the records is not fixed, so the details are sorted before comparing.
            Assert.Equal(new[] { "first", "second" }, oRecords.Cast<XmlNode>().Select(n => n["Details"].InnerText).OrderBy(s => s));
            Assert.Equal("0042", oRecords[0]["Account_No"].InnerText);
            Assert.Contains("2024", oRecords[0]["Date_Time_Stamp"].InnerText);

            string[] aCsv = File.ReadAllLines(Path.Combine(sFolder, "History.csv"));
            Assert.Equal("\"Panel Name\",\"Date/Time Stamp\",\"Account No\",\"Area No\",\"Event Type\",\"Details\"", aCsv[0]);
            // The filter on PanelName keeps only the two inserted rows: one header line plus two
            // data lines makes 3.
            Assert.Equal(3, aCsv.Length);
            Assert.All(aCsv.Skip(1), s => Assert.StartsWith("\"HistPanel\",", s));
        }

        [Fact]
        public void OperatorList_DoesNotDeleteTheBuiltInOperator()
        {
            COperatorList oList = COperatorList.GetInstance();
            oList.OperatorData = (COperatorData)Db.GetRecord(DataType.Operator, "ADMIN");
            var oSeen = new List<string>();
            using (Answer(DialogResult.Yes, oSeen))
            {
                // Any confirmation the delete asks for is answered Yes, so the row surviving shows
                // that the delete itself refuses the built-in operator.
                oList.Delete(new ArrayList { "ADMIN" });
            }
            Assert.Single(Db.GetDataTable(TableType.Operator).Select("KeyValue = 'ADMIN'"));
        }

        [Fact]
        public void SelectPanel_NoAccountOfThePanelType_OpensAndCancels()
        {
            var oSeen = new List<string>();
            using (Answer(DialogResult.Cancel, oSeen))
            using (CSelectPanel oSelect = new CSelectPanel())
            {
                // No account has panel type 9999, so the list is empty; the timer cancels the
                // dialog, and the seen list proves it was actually shown modally.
                oSelect.PanelType = 9999;
                oSelect.DisplayDialog();
                Assert.Equal(DialogResult.Cancel, oSelect.DialogResult);
            }
            Assert.Contains(oSeen, s => s.StartsWith("CSelectPanel"));
        }
    }
}
