/*
 * Lets the user export a safety systems overview of the current project network to a PDF file,
 * either for the whole network or for one chosen panel. OnShown fills the panel list from the
 * current environment, and the radio buttons only enable or disable that list. AcceptButton_Click
 * maps the network, asks for a file path, optionally narrows the nodes to the selected panel, then
 * runs the export inside a progress dialog. The result is reported through ExportSuccessDialog or
 * ExportFailedDialog, after which the form closes; cancelling the save prompt or lacking a panel
 * selection keeps it open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Helper;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using IExport = Ixdalin.BT.RPS.Service.Export.IExport;
using IMapper = Ixdalin.BT.RPS.Service.Mapper.IMapper;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.ImportExport
{
    public partial class ExportSafetySystemsOverviewDialog : Form, IBootable
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IExport _export;
        private readonly IMapper _mapper;
        private readonly ILogger _logger;

        /// <summary>
        /// Chains to the logger-only constructor first, so the controls and texts exist before the
        /// services are stored. OnShown and AcceptButton_Click read _environmentProvider, so a
        /// dialog that will be shown needs this constructor.
        /// </summary>
        public ExportSafetySystemsOverviewDialog(IEnvironmentProvider environmentProvider, IExport export, IMapper mapper, ILogger logger) : this(logger)
        {
            _environmentProvider = environmentProvider;
            _export = export;
            _mapper = mapper;
        }

        /// <summary>
        /// InitializeComponent must run before the texts below are set because it creates the
        /// controls; the localized texts then replace whatever the resources applied.
        /// </summary>
        public ExportSafetySystemsOverviewDialog(ILogger logger)
        {
            _logger = logger;
            InitializeComponent();

            Text = "Safety Systems Overview " + Localization.Message.Export;
            groupPanelInterface.Text = Localization.Message.Panel;
            titleLabel.Text = Localization.Message.Settings;
            radioAllNetwork.Text = Localization.Message.AllNetwork;
            radioSpecificNetwork.Text = Localization.Message.SpecificPanel;
            acceptButton.Text = Localization.Message.Export;
            closeButton.Text = Localization.Message.CloseButton;
        }

        protected override void OnShown(EventArgs e)
        {
            // The list holds the panel children of the first descendant named Nodes under the
            // first subnode of the current environment.
            panelsListComboBox.DataSource =
                _environmentProvider.GetCurrentEnvironment().m_oSubNodes.FirstOrDefault().FirstDescendantOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Nodes)
                    .Children(a => a.IsPanel());
            // Starts disabled because radioAllNetwork is checked by default in the designer; the
            // CheckedChanged handlers toggle it afterwards.
            panelsListComboBox.Enabled = false;

            base.OnShown(e);
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // The whole network is mapped before the save prompt, because its Label or
            // Header.SystemName supplies the suggested file name.
            var projectNetwork = _environmentProvider.GetCurrentEnvironment().m_oSubNodes[0].LastParent();
            var convertedProjectNetwork = _mapper.Map<IConfigurationNode, ConfigurationNetwork>(projectNetwork);

            saveFileDialog.Filter = "PDF (*.pdf)|*.pdf";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) ?? "";
            // Label wins unless it is null or empty; for example Label "" with SystemName "Site A"
            // suggests "Site A".
            saveFileDialog.FileName = string.IsNullOrEmpty(convertedProjectNetwork.Label) ? convertedProjectNetwork.Header.SystemName : convertedProjectNetwork.Label;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            // None keeps the dialog open when the save prompt is cancelled (acceptButton carries no
            // DialogResult: under Mono it closes the modal form at once).
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrWhiteSpace(saveFileDialog.FileName))
            {
                DialogResult = DialogResult.None;
                return;
            }

            if (radioSpecificNetwork.Checked)
            {
                // Fails when nothing is selected or the item is not an IConfigurationNode; the
                // notice is shown and None keeps this form open so a panel can be picked.
                if (!(panelsListComboBox.SelectedItem is IConfigurationNode panel))
                {
                    Notification.ShowDialog(Localization.Message.SelectedPanelNotFound, "Safety Systems Overview " + Localization.Message.Export, MessageBoxButtons.OK,
                        SystemIcons.Information, this);
                    DialogResult = DialogResult.None;
                    return;
                }

                // Keeps only nodes whose NetGroup and NetNode equal the panel's properties after
                // ToInt32 and whose PnaRsn equals its Rsn property; a panel with NetGroup 2 and
                // NetNode 5 leaves only nodes 2/5 with the same Rsn. A null Nodes array is left as
                // it is.
                if(convertedProjectNetwork.Nodes != null)
                {
                    convertedProjectNetwork.Nodes = convertedProjectNetwork.Nodes.Where(a =>
                        a.NetGroup == panel.GetPropertyValue(DevicePropertyName.NetGroup).ToInt32() &&
                        a.NetNode == panel.GetPropertyValue(DevicePropertyName.NetNode).ToInt32() &&
                        a.PnaRsn == panel.GetPropertyValue(DevicePropertyName.Rsn)).ToArray();
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            // The export runs inside the progress dialog's work delegate; an exception is stored
            // in ExceptionPayload and the dialog is closed with Abort, so it reaches
            // ExportFailedDialog instead of escaping.
            using (var progressDialog = new ProgressDialog(dialog =>
            {
                try
                {
                    _export.Export(saveFileDialog.FileName, convertedProjectNetwork);
                }
                catch (Exception ex)
                {
                    dialog.ExceptionPayload = ex;
                    dialog.SetResultAndClose(DialogResult.Abort);
                }
            }, $"{Localization.Message.Exporting} {"Safety Systems Overview".ToLower()}. {Localization.Message.PleaseWait___}", Localization.Message.Remark_DependingOnTheConfigurationTheExportTakesAFewSecondsUpToSeveralMinutes ?? ""))
            {
                progressDialog.OnException = exception =>
                {
                    _logger.Error(exception.Message, "Progress dialog error");
                };

                // Only an OK result counts as success; any other result goes to
                // ExportFailedDialog, with a null payload when no exception was caught.
                if (progressDialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportSuccessDialog();
                }
                else
                {
                    ExportFailedDialog(progressDialog.ExceptionPayload);
                }
            }

            Cursor = Cursors.Default;

            // Unlike the early returns above, both outcomes close the form.
            Close();
        }

        private void ExportFailedDialog(Exception exception)
        {
            // Case order matters: FileNotFoundException derives from IOException, so it must come
            // before the IOException case, and the null case covers a non-OK result that carried
            // no exception.
            switch (exception)
            {
                case null:
                    Notification.ShowDialog(string.Format(Localization.Message.FailedToExportToX, saveFileDialog.FileName), "Safety Systems Overview " + Localization.Message.Export, MessageBoxButtons.OK, SystemIcons.Information, this);
                    break;
                case InvalidOperationException _:
                    Notification.ShowDialog(Localization.Message.ErrorSearchingAdaptor + " " + Localization.Message.NoItemFound, Localization.Message.Error, MessageBoxButtons.OK,
                        SystemIcons.Error, this);
                    break;
                case ArgumentException _:
                    Notification.ShowDialog(Localization.Message.CouldNotCompleteTheOperationDueToInvalidSelection, Localization.Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case NotSupportedException _:
                    Notification.ShowDialog(Localization.Message.FeatureNotSupportedInCurrentRpsConfiguration, Localization.Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case System.IO.FileNotFoundException _:
                    Notification.ShowDialog(Localization.Message.FileNotFound + ". " + exception.Message, Localization.Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case System.IO.IOException _:
                    Notification.ShowDialog(string.Format(Localization.Message.FailedToExportToX, saveFileDialog.FileName), Localization.Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    break;
                case Ixdalin.BT.RPS.Service.Export.LabelUpdateException _:
                    Notification.ShowDialog(exception.Message, "Safety Systems Overview " + Localization.Message.Export, MessageBoxButtons.OK, SystemIcons.Information, this);
                    break;
                default:
                    Notification.ShowDialog(exception.Message, string.Format(Localization.Message.FailedToExportToX, saveFileDialog.FileName), MessageBoxButtons.OK, SystemIcons.Information, this);
                    break;
            }
        }

        private void ExportSuccessDialog()
        {
            using (var successDialog = new SummaryDialog($"Safety Systems Overview {Localization.Message.Export}", Localization.Message.OperationSuccessful, Localization.Message.OkButton, Localization.Message.OpenFileLocation,
                () =>
                {
                    // Opens Explorer with the exported file selected, and does nothing if the file
                    // is not on disk.
                    if (!System.IO.File.Exists(saveFileDialog.FileName))
                        return;
                    System.Diagnostics.Process.Start("explorer.exe", $"/select,\"{saveFileDialog.FileName}\"");
                }))
            {
                successDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// These two handlers keep the panel list usable only while a specific panel is chosen.
        /// </summary>
        private void radioAllNetwork_CheckedChanged(object sender, EventArgs e)
        {
            panelsListComboBox.Enabled = false;
        }

        private void radioSpecificNetwork_CheckedChanged(object sender, EventArgs e)
        {
            panelsListComboBox.Enabled = true;
        }
    }
}
