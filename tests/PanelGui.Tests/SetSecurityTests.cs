using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelSetSecurity;
using Xunit;

namespace PanelGui.Tests
{
    /// <summary>
    /// The security settings of a GLT port, opened the way the set-security manager hands them out:
    /// the options of the port's advanced layout join those of its main layout, and a level set in
    /// the grid is saved on OK.
    /// </summary>
    public class SetSecurityTests
    {
        private const string Definitions =
            "<NodeDefinitions><GLTPORT><DEFAULT_PROPERTIES DisplayName='GLT port' />" +
            "<PropertyNames><Address /><Resistance /></PropertyNames></GLTPORT></NodeDefinitions>";

        [Fact]
        public void A_level_set_for_an_option_of_the_advanced_layout_is_saved()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "setsecurity-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(folder, "definitions.xml"), Definitions);
            var environment = new CEnvironmentClass(new Texts(new() { ["20005"] = "Address", ["62470"] = "Resistance" })) { m_sResourceManagerPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources") };
            environment.LoadDefaultNodes(Path.Combine(folder, "definitions.xml"));
            IConfigurationNode port = environment.NodeCreator.CreateNode("GLTPORT");
            port.UsedRESXfile = "GltPortDlg.resx";

            using (CGenericSecurityDlg dialog = new CMagicPanelSetSecurityManager(environment).GetSetSecurityObject("GLTPORT"))
            using (var timer = new Timer { Interval = 100 })
            {
                dialog.SetAttributes(port, new SortedList { ["Address"] = "Address" }, new SortedList(), "GLT port");
                Exception failure = null;
                int clicks = 0;
                timer.Tick += (s, e) =>
                {
                    // a message box (a layout that cannot be read) fails the test
                    foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f != dialog && f.Visible).ToArray())
                    {
                        failure = new Exception("message shown: " + message.Text);
                        message.Close();
                    }
                    if (!dialog.Visible)
                    {
                        return;
                    }
                    try
                    {
                        // a level that is no number is refused and the dialog stays open, also past its repaint
                        // (Mono's modal loop ends a closing form after the next message): the next tick sets a right one
                        DataGridView grid = Controls(dialog).OfType<DataGridView>().Single();
                        grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Property"].Value == "Resistance").Cells["Level"].Value = clicks++ == 0 ? "x" : "3";
                        Controls(dialog).OfType<Button>().Single(b => b.Name == "m_obtnOk").PerformClick();
                        dialog.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        dialog.Close();
                    }
                };
                timer.Start();
                DialogResult result = dialog.ShowDialog();
                Assert.Null(failure);
                Assert.Equal(2, clicks);
                Assert.Equal(DialogResult.OK, result);
            }

            Assert.Equal(new[] { new DictionaryEntry("Resistance", 3) }, port.m_oDefaultNode.m_oSecuritySetting.Cast<DictionaryEntry>());
        }

        private static Control[] Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c))).ToArray();
    }
}
