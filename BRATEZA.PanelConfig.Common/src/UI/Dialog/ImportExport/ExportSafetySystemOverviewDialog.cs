/*
 * Exports a safety system overview of the current project network to a PDF file from a WinForms
 * dialog. When shown, it fills a disabled combo box with the panels found under the environment's
 * first sub-node, and the two radio buttons switch that combo on or off. On Export it maps the
 * root configuration node into a ConfigurationNetwork, asks for a file name, and for a specific
 * panel trims the network's nodes to that panel. It then runs the export inside a ProgressDialog
 * and reports success or failure before closing. Only the four-argument constructor sets the
 * environment provider, exporter and mapper, and both OnShown and the Export click use them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Service.Export;
using Ixdalin.BT.RPS.Service.Mapper;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Helper;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using Ixdalin.BT.RPS.Domain.Data;
using Localization;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.ImportExport
{
    public class ExportSafetySystemOverviewDialog : Form, IBootable
    {
        /// <summary>
        /// Chains to the logger constructor, so InitializeComponent has built the controls before
        /// the dependencies are stored.
        /// </summary>
        public ExportSafetySystemOverviewDialog(IEnvironmentProvider environmentProvider, IExport export, IMapper mapper, ILogger logger) : this(logger)
        {
            _environmentProvider = environmentProvider;
            _export = export;
            _mapper = mapper;
        }

        /// <summary>
        /// Builds the controls only; the other three dependency fields stay null with this
        /// constructor.
        /// </summary>
        public ExportSafetySystemOverviewDialog(ILogger logger)
        {
            _logger = logger;
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            Text = "Safety System Overview " + Message.Export;

            // Walks the environment's first sub-node to its first descendant named Nodes and binds
            // that node's panel children as the selectable items.
            panelsListComboBox.DataSource = _environmentProvider
                .GetCurrentEnvironment()
                .m_oSubNodes
                .FirstOrDefault()
                .FirstDescendantOf(DeviceNodeName.Nodes)
                .Children(a => a.IsPanel());

            // radioAllNetwork is checked before its CheckedChanged handler is attached, so that
            // handler never ran; this line sets the combo to match the initial "All network"
            // choice.
            panelsListComboBox.Enabled = false;

            base.OnShown(e);
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // LastParent climbs from the first sub-node to the top of the tree, so the mapped
            // network covers the whole project.
            var configurationNodeProjectNetwork = _environmentProvider.GetCurrentEnvironment().m_oSubNodes[0].LastParent();
            var convertedProjectNetwork = _mapper.Map<IConfigurationNode, ConfigurationNetwork>(configurationNodeProjectNetwork);

            saveFileDialog.Filter = "PDF (*.pdf)|*.pdf";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) ?? "";
            // The suggested file name is the network label, or Header.SystemName when the label is
            // null or empty; for example, an empty label with system name "Site A" suggests "Site
            // A".
            saveFileDialog.FileName = string.IsNullOrEmpty(convertedProjectNetwork.Label) ? convertedProjectNetwork.Header.SystemName : convertedProjectNetwork.Label;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            // canceled save file
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrWhiteSpace(saveFileDialog.FileName))
            {
                // None keeps the dialog open so the user can try again (acceptButton carries no
                // DialogResult: under Mono it closes the modal form at once).
                DialogResult = DialogResult.None;
                return;
            }

            if (radioSpecificNetwork.Checked)
            {
                if (panelsListComboBox.SelectedItem is not IConfigurationNode panel)
                {
                    Notification.ShowDialog(Message.SelectedPanelNotFound, "Safety System Overview " + Message.Export, MessageBoxButtons.OK, SystemIcons.Information, this);
                    DialogResult = DialogResult.None;
                    return;
                }

                // Keeps only nodes whose NetGroup, NetNode and PnaRsn equal the panel's
                // properties. For example, a panel with NetGroup "2", NetNode "5" and a given Rsn
                // keeps just the 2/5 node with that Rsn. A null Nodes stays null, and no match
                // yields an empty array that is still exported.
                convertedProjectNetwork.Nodes = convertedProjectNetwork.Nodes?.Where(a =>
                    a.NetGroup == panel.GetPropertyValue(DevicePropertyName.NetGroup).ToInt32() &&
                    a.NetNode == panel.GetPropertyValue(DevicePropertyName.NetNode).ToInt32() &&
                    a.PnaRsn == panel.GetPropertyValue(DevicePropertyName.Rsn)
                ).ToArray();
            }

            Cursor.Current = Cursors.WaitCursor;

            var thisDialog = this;
            // The delegate runs the export; on an exception it stores the exception in the dialog
            // and closes it with Abort, so the result check below sends it to ExportFailedDialog.
            using (var progressDialog = new ProgressDialog(dialog =>
          {
              try
              {
                  _export.Export(saveFileDialog.FileName, convertedProjectNetwork);
              }
              catch (Exception exception)
              {
                  dialog.ExceptionPayload = exception;
                  dialog.SetResultAndClose(DialogResult.Abort);
              }
          }, Message.Exporting + " " + "Safety System Overview".ToLower() + ". " + Message.PleaseWait___, Message.Remark_DependingOnTheConfigurationTheExportTakesAFewSecondsUpToSeveralMinutes ?? ""))
            {
                // Progress dialog errors are written to the log by their message only.
                progressDialog.OnException = exception => _logger.Error(exception.Message, "Progress dialog error");

                // Any result other than OK goes to the failure path with whatever exception was
                // stored, which may be null.
                if (progressDialog.ShowDialog(thisDialog) == DialogResult.OK)
                {
                    ExportSuccessDialog();
                }
                else
                {
                    ExportFailedDialog(progressDialog.ExceptionPayload);
                }
            }

            // The cursor is restored and the form is closed after both success and failure
            // reports.
            Cursor = Cursors.Default;

            Close();
        }

        /// <summary>
        /// Handle display of exception warnings
        /// </summary>
        private void ExportFailedDialog(Exception exception)
        {
            // Handle cases where we need to display different messages based on the exception that was caught.
            switch (exception)
            {
                // A null exception means the progress dialog did not return OK, yet no exception
                // was stored by the export delegate.
                case null:
                    Notification.ShowDialog(string.Format(Message.FailedToExportToX, saveFileDialog.FileName), "Safety System Overview " + Message.Export, MessageBoxButtons.OK, SystemIcons.Information, this);
                    break;
                case InvalidOperationException:
                    Notification.ShowDialog(Message.ErrorSearchingAdaptor + " " + Message.NoItemFound, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case ArgumentException:
                    Notification.ShowDialog(Message.CouldNotCompleteTheOperationDueToInvalidSelection, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case NotSupportedException:
                    Notification.ShowDialog(Message.FeatureNotSupportedInCurrentRpsConfiguration, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                // This case must stay above IOException, because FileNotFoundException derives
                // from IOException and would otherwise get the generic file message.
                case FileNotFoundException:
                    Notification.ShowDialog(Message.FileNotFound + ". " + exception.Message, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case IOException:
                    Notification.ShowDialog(string.Format(Message.FailedToExportToX, saveFileDialog.FileName), Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                // For this exception type, the exception's own message is shown as the user-facing
                // text.
                case LabelUpdateException:
                    Notification.ShowDialog(exception.Message, "Safety System Overview " + Message.Export, MessageBoxButtons.OK, SystemIcons.Information, this);
                    break;
                // The remaining exceptions use the exception message as the body and the failure
                // text, which includes the file name, as the caption.
                default:
                    // Any other exception shows the generic failure message.
                    Notification.ShowDialog(exception.Message, string.Format(Message.FailedToExportToX, saveFileDialog.FileName), MessageBoxButtons.OK, SystemIcons.Information, this);
                    break;
            }
        }

        private void ExportSuccessDialog()
        {
            // The "open file location" action asks Explorer to select the saved file, and only if
            // the file exists at that path.
            using var exportSuccessDialog = new SummaryDialog("Safety System Overview " + Message.Export, Message.OperationSuccessful, Message.OkButton, Message.OpenFileLocation, () =>
            {
                if (File.Exists(saveFileDialog.FileName))
                {
                    System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + saveFileDialog.FileName + "\"");
                }
            }, null);
            exportSuccessDialog.ShowDialog(this);
        }

        #region UI PART

        /// <summary>
        /// The panel combo is only used for the specific-panel export, so it is disabled whenever
        /// "All network" is chosen.
        /// </summary>
        private void radioAllNetwork_CheckedChanged(object sender, EventArgs e)
        {
            panelsListComboBox.Enabled = false;
        }

        private void radioSpecificNetwork_CheckedChanged(object sender, EventArgs e)
        {
            panelsListComboBox.Enabled = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSafetySystemOverviewDialog));
            groupPanelInterface = new GroupBox();
            panelsListComboBox = new ComboBoxExtended();
            radioSpecificNetwork = new RadioButton();
            radioAllNetwork = new RadioButton();
            titleLabel = new Label();
            saveFileDialog = new SaveFileDialog();
            acceptButton = new ButtonPrimary();
            closeButton = new ButtonBasic();
            topSupergraphic = new TopSupergraphic();
            groupPanelInterface.SuspendLayout();
            SuspendLayout();
            // 
            // groupPanelInterface
            // 
            groupPanelInterface.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupPanelInterface.Controls.Add(panelsListComboBox);
            groupPanelInterface.Controls.Add(radioSpecificNetwork);
            groupPanelInterface.Controls.Add(radioAllNetwork);
            groupPanelInterface.Location = new Point(14, 68);
            groupPanelInterface.Margin = new Padding(5);
            groupPanelInterface.Name = "groupPanelInterface";
            groupPanelInterface.Size = new Size(545, 89);
            groupPanelInterface.TabIndex = 13;
            groupPanelInterface.TabStop = false;
            groupPanelInterface.Text = "Panel";
            // 
            // panelsListComboBox
            // 
            panelsListComboBox.AutoDropDownWidth = false;
            panelsListComboBox.AutoMaxDropDownWidth = 0;
            panelsListComboBox.Context = null;
            panelsListComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            panelsListComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            panelsListComboBox.FormattingEnabled = true;
            panelsListComboBox.Location = new Point(163, 52);
            panelsListComboBox.Name = "panelsListComboBox";
            panelsListComboBox.SelectFirstEnabledItem = false;
            panelsListComboBox.ShowTooltip = false;
            panelsListComboBox.Size = new Size(366, 21);
            panelsListComboBox.TabIndex = 2;
            // 
            // radioSpecificNetwork
            // 
            radioSpecificNetwork.AutoSize = true;
            radioSpecificNetwork.Location = new Point(18, 54);
            radioSpecificNetwork.Name = "radioSpecificNetwork";
            radioSpecificNetwork.Size = new Size(92, 17);
            radioSpecificNetwork.TabIndex = 1;
            radioSpecificNetwork.Text = "Specific panel";
            radioSpecificNetwork.UseVisualStyleBackColor = true;
            radioSpecificNetwork.CheckedChanged += radioSpecificNetwork_CheckedChanged;
            // 
            // radioAllNetwork
            // 
            radioAllNetwork.AutoSize = true;
            radioAllNetwork.Checked = true;
            radioAllNetwork.Location = new Point(18, 21);
            radioAllNetwork.Margin = new Padding(15, 5, 15, 0);
            radioAllNetwork.Name = "radioAllNetwork";
            radioAllNetwork.Size = new Size(77, 17);
            radioAllNetwork.TabIndex = 0;
            radioAllNetwork.TabStop = true;
            radioAllNetwork.Text = "All network";
            radioAllNetwork.UseVisualStyleBackColor = true;
            radioAllNetwork.CheckedChanged += radioAllNetwork_CheckedChanged;
            // 
            // titleLabel
            // 
            titleLabel.AccessibleName = "title-label";
            titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            titleLabel.AutoEllipsis = true;
            titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(10, 30);
            titleLabel.Margin = new Padding(0, 10, 10, 10);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(553, 23);
            titleLabel.TabIndex = 10;
            titleLabel.Text = "Settings";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // acceptButton
            // 
            acceptButton.AccessibleName = "accept-button";
            acceptButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            acceptButton.AutoEllipsis = true;
            acceptButton.BackgroundImage = (Image)resources.GetObject("acceptButton.BackgroundImage");
            acceptButton.Cursor = Cursors.Arrow;
            acceptButton.FlatAppearance.BorderColor = Color.FromArgb(0, 142, 207);
            acceptButton.FlatStyle = FlatStyle.Flat;
            acceptButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            acceptButton.ForeColor = Color.White;
            acceptButton.ImageAlign = ContentAlignment.BottomCenter;
            acceptButton.Location = new Point(408, 174);
            acceptButton.Margin = new Padding(10);
            acceptButton.MinimumSize = new Size(150, 35);
            acceptButton.Name = "acceptButton";
            acceptButton.Size = new Size(150, 35);
            acceptButton.TabIndex = 12;
            acceptButton.Text = "Export";
            acceptButton.UseVisualStyleBackColor = true;
            acceptButton.Click += AcceptButton_Click;
            // 
            // closeButton
            // 
            closeButton.AccessibleName = "close-button";
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.AutoEllipsis = true;
            closeButton.BackColor = Color.FromArgb(225, 225, 225);
            closeButton.Cursor = Cursors.Arrow;
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Font = new Font("Ixdalin Sans Regular", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            closeButton.ForeColor = SystemColors.ControlText;
            closeButton.ImageAlign = ContentAlignment.BottomCenter;
            closeButton.Location = new Point(239, 174);
            closeButton.Margin = new Padding(10);
            closeButton.MinimumSize = new Size(150, 35);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(150, 35);
            closeButton.TabIndex = 11;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            // 
            // topSupergraphic
            // 
            topSupergraphic.Dock = DockStyle.Top;
            topSupergraphic.Location = new Point(0, 0);
            topSupergraphic.Name = "topSupergraphic";
            topSupergraphic.Size = new Size(573, 15);
            topSupergraphic.TabIndex = 9;
            // 
            // ExportSafetySystemOverviewDocumentDialog
            // 
            this.AccessibleName = "export-safety-system-overview";
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            ClientSize = new Size(573, 226);
            Controls.Add(groupPanelInterface);
            Controls.Add(acceptButton);
            Controls.Add(closeButton);
            Controls.Add(titleLabel);
            Controls.Add(topSupergraphic);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(589, 265);
            Name = "ExportSafetySystemOverviewDocumentDialog";
            StartPosition = FormStartPosition.CenterParent;
            groupPanelInterface.ResumeLayout(false);
            groupPanelInterface.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private GroupBox groupPanelInterface;
        private ComboBoxExtended panelsListComboBox;
        private RadioButton radioSpecificNetwork;
        private RadioButton radioAllNetwork;
        private ButtonPrimary acceptButton;
        private ButtonBasic closeButton;
        private Label titleLabel;
        private TopSupergraphic topSupergraphic;
        /// <summary>
        /// Its FileName is read again after the save prompt, by the export, the failure messages
        /// and the open-location action.
        /// </summary>
        private SaveFileDialog saveFileDialog;

        #endregion

        #region DEPENDENCY INJECTION

        /// <summary>
        /// Set only by the dependency-injection constructor.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IExport _export;
        private readonly IMapper _mapper;
        private readonly ILogger _logger;

        #endregion
    }
}
