/*
 * Builds a fixed-size dialog once in the constructor, with a three-column list and an OK button.
 * SetLicence then fills the list for one licence. It clears the rows first, so it can be called
 * again for another licence. The feature collection given to the constructor is kept and
 * enumerated again on each SetLicence call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Licence;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
    /// <summary>
    /// The features of a panel licence (opened from the panel dialog's licence overview button): one row per licence
    /// feature, whether the licence enables it and whether the panel branch uses it.
    /// </summary>
    public class PanelLicenceOverviewDialog : Form
    {
        private readonly IEnumerable<ILicenceFeature> _licenceFeatures;
        private readonly ITranslation _translation;
        private readonly ListView _features;

        public PanelLicenceOverviewDialog(IEnumerable<ILicenceFeature> licenceFeatures, ITranslation translation)
        {
            _licenceFeatures = licenceFeatures;
            _translation = translation;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(520, 260);
            _features = new ListView { View = View.Details, FullRowSelect = true, Location = new Point(12, 24), Size = new Size(496, 180) };
            // The feature column takes its header from Localization. The two yes/no columns use
            // translated texts.
            _features.Columns.Add(Localization.Message.License, 300);
            _features.Columns.Add(_translation.GetString("Enabled"), 90);
            _features.Columns.Add(_translation.GetString("Configured"), 90);
            var okButton = new ButtonPrimary { Text = Localization.Message.OkButton, DialogResult = DialogResult.OK, Location = new Point(358, 214), Size = new Size(150, 35) };
            // TopSupergraphic docks to the top, and the list at y = 24 starts below its 15-pixel
            // band.
            Controls.Add(new TopSupergraphic());
            Controls.Add(_features);
            Controls.Add(okButton);
            // Enter presses OK, and its DialogResult of OK closes the dialog.
            AcceptButton = okButton;
        }

        public void SetLicence(PanelLicence panelLicence, IConfigurationNode panelBranchNode)
        {
            Text = panelLicence.GetDisplayName(_translation);
            _features.Items.Clear();
            foreach (var feature in _licenceFeatures)
            {
                // Adds one row per feature, in the order the collection yields them.
                // IsConfiguredOn needs a CTreeNode, so panelBranchNode must be one, or the cast
                // throws.
                _features.Items.Add(new ListViewItem(new[]
                {
                    feature.GetDisplayName(_translation),
                    _translation.GetString(feature.IsEnabledOn(panelLicence) ? "Yes" : "No"),
                    _translation.GetString(feature.IsConfiguredOn((CTreeNode)panelBranchNode) ? "Yes" : "No")
                }));
            }
        }
    }
}
