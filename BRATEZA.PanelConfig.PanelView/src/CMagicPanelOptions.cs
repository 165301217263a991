/*
 * A modal dialog that decides when the consistency check runs. Its three check boxes are filled
 * from the settings service when the form loads and written back in one batch only when OK is
 * clicked. Cancel closes the dialog without writing anything. The static TabPagetoShowByDefault
 * picks the tab the dialog opens on, and checking the ask-first box greys out the other two boxes.
 */
using System.Windows.Forms;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.PanelView
{
    /// <summary>
    /// The editor's options: when the consistency check runs (on save, on download, or ask first),
    /// read from and written to the settings service. TabPagetoShowByDefault selects the page the
    /// dialog opens on.
    /// </summary>
    public class CMagicPanelOptions : Form
    {
        public const int ConsistencyCheckTabPage = 0;

        /// <summary>
        /// This field is static, so a value set here holds for every later dialog. LoadOptions
        /// skips any value outside 0 to TabCount-1; with the single tab, 1 or -1 leaves the first
        /// tab selected.
        /// </summary>
        public static int TabPagetoShowByDefault = ConsistencyCheckTabPage;

        private readonly ISettings m_oSettings;
        private readonly TabControl m_oTabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly CheckBox m_ochk_OnSave = new CheckBox { Text = "Check consistency when the configuration is saved", AutoSize = true };
        private readonly CheckBox m_ochk_OnDownload = new CheckBox { Text = "Check consistency when the configuration is downloaded", AutoSize = true };
        private readonly CheckBox m_ochk_AskQuestion = new CheckBox { Text = "Ask before saving or downloading", AutoSize = true };

        /// <param name="bFromMainApplication">true when opened from the main program (the WPF interface) rather than the editor</param>
        public CMagicPanelOptions(bool bFromMainApplication)
        {
            m_oSettings = ServiceLocator.GetService<ISettings>();

            Text = global::Localization.Message.Options;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 170);

            var oPage = new TabPage("Consistency check");
            var oLayout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            // The top-down flow puts the ask-first box above the two boxes it governs.
            oLayout.Controls.AddRange(new Control[] { m_ochk_AskQuestion, m_ochk_OnSave, m_ochk_OnDownload });
            oPage.Controls.Add(oLayout);
            m_oTabControl.TabPages.Add(oPage);

            var oOk = new Button { Text = global::Localization.Message.SaveButton, DialogResult = DialogResult.OK };
            var oCancel = new Button { Text = global::Localization.Message.CancelButton, DialogResult = DialogResult.Cancel };
            var oButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            // With right-to-left flow the first control added sits rightmost, so Cancel ends up to
            // the right of OK.
            oButtons.Controls.AddRange(new Control[] { oCancel, oOk });
            // WinForms docks controls in reverse order of the collection. Adding the fill-docked
            // tab control first lets the button bar take its 36 pixels at the bottom before the
            // tabs fill the rest.
            Controls.Add(m_oTabControl);
            Controls.Add(oButtons);
            AcceptButton = oOk;
            CancelButton = oCancel;

            // This handler also fires when LoadOptions sets the box, so the enabled state follows
            // the stored setting. A stored false raises no change and leaves both boxes enabled.
            m_ochk_AskQuestion.CheckedChanged += (sender, e) => m_ochk_OnSave.Enabled = m_ochk_OnDownload.Enabled = !m_ochk_AskQuestion.Checked;
            Load += (sender, e) => LoadOptions();
            // The Click handler runs before the OK button's DialogResult closes the form, so the
            // settings are written first. Cancel has no handler.
            oOk.Click += (sender, e) => SaveOptions();
        }

        private void LoadOptions()
        {
            if (TabPagetoShowByDefault >= 0 && TabPagetoShowByDefault < m_oTabControl.TabCount)
            {
                m_oTabControl.SelectedIndex = TabPagetoShowByDefault;
            }

            m_ochk_AskQuestion.Checked = m_oSettings.Get(SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration).ToBoolean();
            m_ochk_OnSave.Checked = m_oSettings.Get(SettingName.PerformConsistencyCheckOnSaveConfiguration).ToBoolean();
            m_ochk_OnDownload.Checked = m_oSettings.Get(SettingName.PerformConsistencyOnDownloadConfiguration).ToBoolean();
        }

        private void SaveOptions()
        {
            // All three values go in a single Set call, each box's Checked state as it stands,
            // even for a box greyed out by the ask-first option.
            m_oSettings.Set(new[]
            {
                new Setting(SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration, m_ochk_AskQuestion.Checked),
                new Setting(SettingName.PerformConsistencyCheckOnSaveConfiguration, m_ochk_OnSave.Checked),
                new Setting(SettingName.PerformConsistencyOnDownloadConfiguration, m_ochk_OnDownload.Checked)
            });
        }
    }
}
