/*
 * Drives a node dialog that sets up a voice alarm system in one of three modes: VasMode.Plena,
 * VasMode.VasOverIp or VasMode.EncryptedVasOverIp. Three radio buttons, found by name on the base
 * form, pick the mode. Load wires those radios and records where each mode-dependent group sits,
 * then selects the encrypted radio when a certificate is already stored. Each radio change updates
 * a previous/current pair, which SetVisibilityOfControls uses to confirm, apply or revert the
 * switch against the settings child node before it shows the matching groups and closes the gaps
 * left by hidden ones. OK refuses to save while any control carries an error, then writes the
 * slot, certificate, credentials and connection back to the tree node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using Ixdalin.HistoryViewer.Data;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Contains the form representing VoiceAlarmSystem node
    /// </summary>
    public class VoiceAlarmSystem40 : CVoiceAlarmSystem
    {
        /// <summary>
        /// Resolved once from the service locator and used to log exceptions from certificate
        /// reading and copying.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// A slot value of 201 maps to VasMode.Plena, both when reading the node in GetVasMode and
        /// when writing it back in cmdOK_Click.
        /// </summary>
        private readonly int _plenaSlot = int.Parse("201");
        /// <summary>
        /// A slot value of 138 maps to either IP mode; GetVasMode then tells them apart by whether
        /// a certificate file name is stored.
        /// </summary>
        private readonly int _praesideoSlot = int.Parse("138");

        /// <summary>
        /// File name only, without a directory, resolved against m_oEnv.m_sXMLSaveDirectory when
        /// read. A single space marks encrypted mode chosen without a certificate yet, and
        /// cmdOK_Click trims it to empty before saving.
        /// </summary>
        private string _certificateFile;

        private RadioButton _radioPlena;
        private RadioButton _radioVasOverIp;
        private RadioButton _radioEncryptedVasOverIp;

        /// <summary>
        /// The radio that was checked before _radioChecked. Both fields are maintained only by
        /// RadioCheckedChanged, and PreviousMode reads them to decide whether a mode switch needs
        /// confirming.
        /// </summary>
        private RadioButton _radioCheckedPrevious;
        private RadioButton _radioChecked;

        private GroupBox _groupConnectedWith;
        private GroupBox _groupCredentials;
        private GroupBox _groupCertificate;
        private Panel _panelButtons;

        private TextBox _certificateThumbprint;

        /// <summary>
        /// Each group's designer position paired with a predicate saying whether it should show in
        /// the current mode. UpdateControlLocations restacks the groups from these entries.
        /// </summary>
        private readonly Dictionary<Control, ControlLocation> _origins = new Dictionary<Control, ControlLocation>();

        /// <summary>
        /// A negative padding draws the error icon 17 pixels inward, over the edge of the control
        /// it flags.
        /// </summary>
        private const int ErrorProviderIconPadding = -17;

        /// <summary>
        /// Initilaizes an instance of <see cref="VoiceAlarmSystem40"/>
        /// </summary>
        /// <param name="environment">Current running environment</param>
        public VoiceAlarmSystem40(IEnvironment environment) : base(environment)
        {
            _logger = ServiceLocator.GetService<ILogger>();
        }

        /// <inheritdoc />
        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            // The advanced dialog uses a different layout, so none of the radios, groups or
            // handlers are wired for it; OnShown returns early for the same reason.
            if (m_bIsAdvancedDialog)
            {
                base.CNodeDialog_Load(sender, e);
                return;
            }

            _radioPlena = this.FirstControl<RadioButton>("m_orad_rr94648");
            _radioVasOverIp = this.FirstControl<RadioButton>("m_orad_rr94647");
            _radioEncryptedVasOverIp = this.FirstControl<RadioButton>("m_orad_rr95100");

            _groupConnectedWith = this.FirstControl<GroupBox>("m_ogrp_rr20065");
            _groupCredentials = this.FirstControl<GroupBox>("m_ogrp_rr94646");
            _groupCertificate = this.FirstControl<GroupBox>("m_ogrp_rr95101");
            _panelButtons = this.FirstControl<Panel>("panelButtons");

            _certificateThumbprint = this.FirstControl<TextBox>("m_otxtr_thumbprint");

            // Locations are captured before the base load runs so they hold the designer
            // positions. UpdateControlLocations always restarts from these positions, which keeps
            // repeated calls from accumulating shifts.
            _origins.Add(_groupConnectedWith, new ControlLocation(() => _radioPlena.Checked, _groupConnectedWith.Location));
            _origins.Add(_groupCredentials, new ControlLocation(() => _radioVasOverIp.Checked || _radioEncryptedVasOverIp.Checked, _groupCredentials.Location));
            _origins.Add(_groupCertificate, new ControlLocation(() => _radioEncryptedVasOverIp.Checked, _groupCertificate.Location));
            // The buttons panel is always visible, but it sits last, so it moves up by the total
            // height of every hidden group above it.
            _origins.Add(_panelButtons, new ControlLocation(() => true, _panelButtons.Location));

            // These handlers are attached before the base load and before the encrypted radio's
            // visibility handler. Delegates run in subscription order, so _radioChecked and
            // _radioCheckedPrevious are already updated when SetVisibilityOfControls reads them.
            _radioPlena.CheckedChanged += RadioCheckedChanged;
            _radioVasOverIp.CheckedChanged += RadioCheckedChanged;
            _radioEncryptedVasOverIp.CheckedChanged += RadioCheckedChanged;

            base.CNodeDialog_Load(sender, e);

            // A stored certificate file name on slot 138 means encrypted mode. Any other radio
            // left checked by the base load is overridden here.
            if (GetVasMode(VasMode.VasOverIp) == VasMode.EncryptedVasOverIp
                && !_radioEncryptedVasOverIp.Checked)
            {
                _radioEncryptedVasOverIp.Checked = true;
            }

            _certificateFile = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings)?
                .GetPropertyValueAsString(DevicePropertyName.CertificateFileName);

            // Only a newly checked encrypted radio triggers SetVisibilityOfControls from here.
            // Unchecking it, as a side effect of checking a sibling, is ignored.
            _radioEncryptedVasOverIp.CheckedChanged += RadioEncryptedVasOverIpOnCheckedChanged;

            this.FirstControl<Button>("m_obtn_SelectCertificate").Click += SelectCertificateClick;

            m_obtn_IpSettings.Click += IpSettingsOnClick;
        }

        /// <summary>
        /// Runs when the IP settings button is clicked, so a port that now matches the mode drops
        /// the error set in OnShown.
        /// </summary>
        private void IpSettingsOnClick(object sender, EventArgs e)
        {
            ClearReservedPortError();
        }

        /// <summary>
        /// Clears the error on the IP-Settings button when the expected port is used.
        /// </summary>
        private void ClearReservedPortError()
        {
            // Clears the error only when the mode and the stored port agree; it never sets one. A
            // missing settings child or port reads as 0, so the error stays in both IP modes. For
            // example, VasOverIp with port 9401 clears it, while EncryptedVasOverIp with port 9401
            // keeps it.
            var vasMode = CurrentMode();
            var portNumber = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings)
                ?.GetPropertyValueAsInteger(DevicePropertyName.PortNumber) ?? 0;

            if (vasMode == VasMode.Plena
                || (vasMode == VasMode.VasOverIp && portNumber == 9401)
                || (vasMode == VasMode.EncryptedVasOverIp && portNumber == 9403))
            {
                m_oErrorProvider.SetError(m_obtn_IpSettings, null);
            }
        }

        /// <inheritdoc />
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (m_bIsAdvancedDialog)
            {
                return;
            }

            UpdateThumbprintText(_certificateThumbprint, _certificateFile);
            UpdateControlLocations();

            // Once the form has shown, the data-updated flag is reset and cl and cm are disabled.
            m_oEnv.IsDataUpdated = false;
            cl.Enabled = false;
            cm.Enabled = false;

            var vasMode = CurrentMode();
            var portNumber = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings)
                ?.GetPropertyValueAsInteger(DevicePropertyName.PortNumber) ?? 0;

            // VasMode.Plena needs no port, and a matching port needs no message. In either case no
            // error is set here, and cmdOK_Click has nothing to block on.
            switch (vasMode)
            {
                case VasMode.VasOverIp when portNumber != 9401:
                    {
                        var errorMsg = string.Format(Message.PortXMustBeUsedForY, 9401, m_oEnv.GetResource("94647"));
                        // The error stays on the IP settings button until ClearReservedPortError
                        // removes it. Until then, cmdOK_Click's error scan stops the dialog from
                        // being confirmed.
                        m_oErrorProvider.SetError(m_obtn_IpSettings, errorMsg);
                        m_oErrorProvider.SetIconPadding(m_obtn_IpSettings, ErrorProviderIconPadding);
                        Notification.ShowDialog(errorMsg, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Error, this);
                        break;
                    }
                case VasMode.EncryptedVasOverIp when portNumber != 9403:
                    {
                        var errorMsg = string.Format(Message.PortXMustBeUsedForY, 9403, Message.EncryptedVasOverIp);
                        m_oErrorProvider.SetError(m_obtn_IpSettings, errorMsg);
                        m_oErrorProvider.SetIconPadding(m_obtn_IpSettings, ErrorProviderIconPadding);
                        Notification.ShowDialog(errorMsg, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Error, this);
                        break;
                    }
            }
        }

        /// <summary>
        /// Display the thumbprint of a certificate.
        /// </summary>
        /// <param name="textBox">The TextBox displaying thumbprint.</param>
        /// <param name="certificateFile">The NET certificate file.</param>
        /// <returns>True if successful, false otherwise.</returns>
        private bool UpdateThumbprintText(TextBox textBox, string certificateFile)
        {
            // A blank or whitespace name clears the text box and still counts as success. This is
            // how the single-space value from an encrypted-mode switch shows as an empty
            // thumbprint.
            if (string.IsNullOrWhiteSpace(certificateFile))
            {
                textBox.Text = string.Empty;
            }
            else
            {
                // The certificate is read from the save directory, not from where the user picked
                // it. OpenCertificateFileDialogOnFileOk copies it there first.
                var fileBytePath = Path.Combine(m_oEnv.m_sXMLSaveDirectory, certificateFile);

                // On a missing file the text box keeps its previous thumbprint and the caller
                // leaves _certificateFile unchanged.
                if (!File.Exists(fileBytePath))
                {
                    Notification.ShowDialog(
                        string.Format(Message.MissingCertificateFileX, certificateFile),
                        Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);

                    return false;
                }

                try
                {
                    // Any failure to parse the file as a certificate is caught below, logged,
                    // shown to the user and reported as false.
                    textBox.Text = new CertificateInfo(fileBytePath).Thumbprint.AsText();
                }
                catch (Exception ex)
                {
                    ex.WithLog(_logger);

                    Notification.ShowDialog(
                        ex.Message, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Select a certificate when "Select certificate" button is clicked.
        /// </summary>
        private void SelectCertificateClick(object sender, EventArgs e)
        {
            Button selectCertificateButton = (Button)sender;
            // Every supported extension becomes a wildcard, joined by semicolons. For example,
            // extensions "cer" and "pfx" give "*.cer;*.pfx", used both as the filter's visible
            // text and as its pattern.
            string certificateFileFilter =
                string.Join(";", CertificateInfo.SupportedFileExtensions.Select(a => $"*.{a}"));

            using (var ofd = new OpenFileDialog
            {
                CheckFileExists = true,
                Multiselect = false,
                ReadOnlyChecked = true,
                Filter = $"{Message.CertificateFiles} ({certificateFileFilter})|{certificateFileFilter}"
            })
            {
                // FileOk fires before ShowDialog returns, so the selected file is already copied
                // into the save directory when the thumbprint is read below. The handler never
                // sets Cancel, so the dialog closes with OK even when the copy fails.
                ofd.FileOk += OpenCertificateFileDialogOnFileOk;

                if (ofd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                var form = selectCertificateButton.FindForm();

                // SafeFileName is the bare name of the copy made by the FileOk handler. The text
                // box is looked up by name on the form that owns the clicked button.
                if (!UpdateThumbprintText(
                    form.FirstControl<TextBox>("m_otxtr_thumbprint"),
                    ofd.SafeFileName))
                {
                    return;
                }

                // The new file is recorded only after its thumbprint was read. Removing the
                // certificate error lets cmdOK_Click proceed.
                _certificateFile = ofd.SafeFileName;
                m_oEnv.m_bConfigFileChanged = true;
                m_oErrorProvider.SetError(_certificateThumbprint, null);
            }
        }

        /// <summary>
        /// Copy/override whatever exist in selected certificate file, to config file location.
        /// </summary>
        private void OpenCertificateFileDialogOnFileOk(object sender, CancelEventArgs e)
        {
            // Copies the chosen file into the save directory under its bare name. File.Create
            // truncates any existing file of that name, so a previous certificate with the same
            // name is replaced.
            var ofd = (OpenFileDialog)sender;

            try
            {
                // FileShare.ReadWrite lets the source open even while another process holds it
                // open for writing.
                using (var sourceFileStream = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var targetFileStream = File.Create(Path.Combine(m_oEnv.m_sXMLSaveDirectory, ofd.SafeFileName)))
                {
                    sourceFileStream.CopyTo(targetFileStream);
                }
            }
            catch (Exception ex)
            {
                ex.WithLog(_logger);

                Notification.ShowDialog(
                    ex.Message, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);
            }
        }

        /// <summary>
        /// Only checking, not unchecking, re-runs the visibility logic. The other radios'
        /// CheckedChanged events are handled only by RadioCheckedChanged here.
        /// </summary>
        private void RadioEncryptedVasOverIpOnCheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton)?.Checked ?? false)
            {
                SetVisibilityOfControls();
            }
        }

        /// <summary>
        /// Keeps a two-step history of checked radios, ignoring uncheck events. The first check
        /// sets both fields to the same radio. For example, loading with the Plena radio checked
        /// gives previous = current = Plena; the user then checking the VAS over IP radio gives
        /// previous = Plena, current = VAS over IP.
        /// </summary>
        private void RadioCheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;

            if (!(radioButton?.Checked == true))
            {
                return;
            }

            _radioCheckedPrevious = _radioChecked ?? radioButton;
            _radioChecked = radioButton;
        }

        /// <summary>
        /// Derives the mode from the stored node rather than the radios. If the settings child is
        /// missing, the null-conditional yields null, which is not false, so slot 138 gives
        /// VasOverIp.
        /// </summary>
        private VasMode GetVasMode(VasMode defaultMode = VasMode.VasOverIp)
        {
            var slot = m_oTreeNode.GetPropertyValueAsInteger(DevicePropertyName.Slot);

            if (slot == _plenaSlot)
            {
                return VasMode.Plena;
            }

            if (slot != _praesideoSlot)
            {
                return defaultMode;
            }

            return (m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings)?
                  .IsPropertyEmptyOrNonExistent(DevicePropertyName.CertificateFileName) == false)
                ? VasMode.EncryptedVasOverIp
                : VasMode.VasOverIp;
        }

        /// <summary>
        /// VasMode.Undetermined is returned when no mode radio is checked.
        /// </summary>
        private VasMode CurrentMode()
        {
            if (_radioPlena.Checked) { return VasMode.Plena; }
            if (_radioVasOverIp.Checked) { return VasMode.VasOverIp; }
            if (_radioEncryptedVasOverIp.Checked) { return VasMode.EncryptedVasOverIp; }
            return VasMode.Undetermined;
        }

        /// <summary>
        /// Compares references against the three radio fields. A null previous radio gives
        /// VasMode.Undetermined, which differs from any real current mode.
        /// </summary>
        private VasMode PreviousMode()
        {
            if (ReferenceEquals(_radioCheckedPrevious, _radioPlena)) { return VasMode.Plena; }
            if (ReferenceEquals(_radioCheckedPrevious, _radioVasOverIp)) { return VasMode.VasOverIp; }
            if (ReferenceEquals(_radioCheckedPrevious, _radioEncryptedVasOverIp)) { return VasMode.EncryptedVasOverIp; }
            return VasMode.Undetermined;
        }

        /// <summary>
        /// sets visibility of all groups depending on mode selected
        /// </summary>
        protected override void SetVisibilityOfControls()
        {
            // Layout stays suspended until the finally block, so moving and hiding groups happens
            // in one pass. A revert is only recorded here and applied after layout resumes.
            SuspendLayout();

            RadioButton radioToRevertTo = null;

            // During load we'll have the values as they are set in the *-nrt.
            // When choosing a new mode we need to revert to the previous state
            // when some questions need to be answered.
            var currentMode = m_bIsLoad ? GetVasMode() : CurrentMode();
            var previousMode = PreviousMode();

            try
            {
                switch (currentMode)
                {
                    case VasMode.Undetermined: break;
                    // Outside load, switching to VasMode.Plena warns when IP settings or a
                    // certificate are stored, or when any trigger number exceeds the Plena
                    // maximum. A final question is appended to the warning. Yes wipes the
                    // credentials, thumbprint and stored settings; No reverts to the previous
                    // radio.
                    case VasMode.Plena:
                        if (!m_bIsLoad)
                        {
                            // Clears the certificate-required error that a switch to encrypted
                            // mode may have set.
                            m_oErrorProvider.SetError(_certificateThumbprint, string.Empty);

                            var message = new StringBuilder();
                            var hasTriggers = m_oTreeNode.HasChildren() &&
                                              m_oTreeNode.ChildrenOf(DeviceNodeName.VasTrigger).Any(vasTrigger =>
                                                  vasTrigger.GetPropertyValueAsInteger(DevicePropertyName.VasTriggerNumber) >
                                                  m_oVoiceAlarmSystemDependency.MAXTRIGGER_COUNT_PLENA);

                            var praesideoSettings = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings);

                            if (praesideoSettings != null)
                            {
                                if (!praesideoSettings.IsPropertyEmpty(DevicePropertyName.UserName)
                                    || !praesideoSettings.IsPropertyEmpty(DevicePropertyName.Pwd)
                                    || !praesideoSettings.IsPropertyEmpty(DevicePropertyName.IpAddress)
                                    || !praesideoSettings.IsPropertyEmpty(DevicePropertyName.PortNumber)
                                    || !praesideoSettings.IsPropertyEmptyOrNonExistent(DevicePropertyName.CertificateFileName))
                                {
                                    message.AppendLine(m_oEnv.GetResource(94653));
                                }
                            }

                            if (hasTriggers)
                            {
                                message.AppendLine(m_oEnv.GetResource(94654));
                            }

                            if (message.Length > 0)
                            {
                                message.AppendLine(m_oEnv.GetResource(94655));

                                if (Notification.ShowDialog(
                                        message.ToString(),
                                        m_oEnv.m_sGeneralCaption,
                                        MessageBoxButtons.YesNo,
                                        SystemIcons.Warning,
                                        this) == DialogResult.Yes)
                                {
                                    m_otxt_UserName?.SetText(string.Empty);
                                    m_otxt_Password?.SetText(string.Empty);

                                    _certificateThumbprint.Text = string.Empty;

                                    var settingsToClear = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings);

                                    if (settingsToClear != null)
                                    {
                                        settingsToClear.SetPropertyValue(DevicePropertyName.UserName, string.Empty);
                                        settingsToClear.SetPropertyValue(DevicePropertyName.Pwd, string.Empty);
                                        settingsToClear.SetPropertyValue(DevicePropertyName.IpAddress, string.Empty);
                                        settingsToClear.SetPropertyValue(DevicePropertyName.PortNumber, string.Empty);
                                        settingsToClear.SetPropertyValue(DevicePropertyName.CertificateFileName, string.Empty);
                                    }

                                    m_oEnv.m_bConfigFileChanged = true;
                                }
                                else
                                {
                                    radioToRevertTo = _radioCheckedPrevious;
                                    // This break leaves the mode switch. The finally block still
                                    // lays out the controls, and the revert happens after it.
                                    break;
                                }
                            }
                        }
                        break;
                    case VasMode.VasOverIp:
                    case VasMode.EncryptedVasOverIp:
                        // Outside load, more than one node counted by PraesideoCount on an
                        // Ethernet network blocks either IP mode. The user is told why, and the
                        // previous radio is restored.
                        if (!m_bIsLoad
                            && m_oVoiceAlarmSystemDependency.IsEthernetNetwork(m_oTreeNode)
                            && m_oVoiceAlarmSystemDependency.PraesideoCount(m_oTreeNode) > 1)
                        {
                            Notification.ShowDialog(m_oEnv.GetResource(94663),
                                m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK,
                                SystemIcons.Information, this);

                            radioToRevertTo = _radioCheckedPrevious;
                            break;
                        }

                        var child = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings);

                        if (child != null)
                        {
                            // A real switch between modes asks before discarding the old mode's
                            // data. The resource names what is lost, with " and " plus the
                            // certificate appended when leaving encrypted mode. Re-running with
                            // the same mode, as after a revert, skips the question.
                            if (!m_bIsLoad && currentMode != previousMode)
                            {
                                string singular = string.Empty;

                                switch (previousMode)
                                {
                                    case VasMode.VasOverIp: singular = m_oEnv.GetResource(94393); break;
                                    case VasMode.Plena: singular = m_oEnv.GetResource(94648); break;
                                    case VasMode.EncryptedVasOverIp: singular = m_oEnv.GetResource(94393) + " and " + Message.Certificate; break;
                                }

                                if (Notification.ShowDialog(
                                        string.Format(Message.InformationRelativeToXWillBeLost, singular) +
                                        "\r\n" +
                                        m_oEnv.GetResource(94655),
                                        m_oEnv.m_sGeneralCaption,
                                        MessageBoxButtons.YesNo,
                                        SystemIcons.Warning,
                                        this) != DialogResult.Yes)
                                {
                                    radioToRevertTo = _radioCheckedPrevious;
                                    break;
                                }
                            }

                            // The credential boxes are refilled from the stored settings on load
                            // and on every accepted switch.
                            m_otxt_UserName?.SetText(child.GetPropertyValue(DevicePropertyName.UserName));
                            m_otxt_Password?.SetText(child.GetPropertyValue(DevicePropertyName.Pwd));

                            // During load, the stored port and certificate are only read into
                            // fields; nothing is written back.
                            if (m_bIsLoad)
                            {
                                m_bIsPraesideo = true;
                                m_sPortNumber = child.GetPropertyValue(DevicePropertyName.PortNumber);
                                _certificateFile = child.GetPropertyValueAsString(DevicePropertyName.CertificateFileName);
                            }
                            else if (currentMode != previousMode)
                            {
                                // A switch first resets the port to the base PORT_NUMBER and drops
                                // the certificate. Encrypted mode then overrides the port with
                                // 9403 and flags the missing certificate.
                                child.SetPropertyValue(DevicePropertyName.PortNumber, PORT_NUMBER);

                                _certificateFile = string.Empty;

                                if (currentMode == VasMode.EncryptedVasOverIp)
                                {
                                    // A single space keeps the name non-null. UpdateThumbprintText
                                    // treats it as blank and clears the box, and cmdOK_Click trims
                                    // it to an empty string on save.
                                    _certificateFile = " ";
                                    child.SetPropertyValue(DevicePropertyName.PortNumber, 9403.ToString());

                                    // This error blocks cmdOK_Click until SelectCertificateClick
                                    // loads a certificate and clears it.
                                    m_oErrorProvider.SetError(_certificateThumbprint,
                                        string.Format(Message.XIsRequiredToConfigureY,
                                            Message.Certificate, Message.EncryptedVasOverIp));

                                    m_oErrorProvider.SetIconPadding(_certificateThumbprint, ErrorProviderIconPadding);
                                }
                                else
                                {
                                    m_oErrorProvider.SetError(_certificateThumbprint, string.Empty);
                                }

                                child.SetPropertyValue(DevicePropertyName.CertificateFileName, _certificateFile);

                                m_oEnv.m_bConfigFileChanged = true;
                            }

                            if (!m_bIsLoad)
                            {
                                // Shows the thumbprint of the stored or just-cleared certificate.
                                // During load, OnShown does this instead.
                                UpdateThumbprintText(_certificateThumbprint, _certificateFile);
                            }
                        }
                        else if (m_oEnv.m_oDefaultNodesTable.ContainsKey("PRAESIDEO_SETTINGS"))
                        {
                            // With no settings child but a default template available, a fresh
                            // settings node is created and put first in the non-visible sub-nodes.
                            m_oTreeNode.m_oNonVisibleSubNodes.Insert(0,
                                m_oEnv.NodeCreator.CreateNode(m_oEnv.m_oDefaultNodesTable["PRAESIDEO_SETTINGS"]));
                        }

                        // Both IP modes leave the connection combo at its not-connected item.
                        m_ocmb_ConnectedWith.SelectedItem = m_oNotConnectedItem;

                        break;
                }
            }
            finally
            {
                // The mode is read again because the radios still show the newly chosen mode even
                // when a revert is pending. The groups briefly match that mode until the revert
                // re-runs this method. VasMode.Undetermined leaves visibility untouched.
                switch (m_bIsLoad ? GetVasMode() : CurrentMode())
                {
                    case VasMode.VasOverIp:
                        _groupConnectedWith.Visible = false;
                        _groupCredentials.Visible = true;
                        _groupCertificate.Visible = false;
                        break;
                    case VasMode.Plena:
                        _groupConnectedWith.Visible = true;
                        _groupCredentials.Visible = false;
                        _groupCertificate.Visible = false;
                        break;
                    case VasMode.EncryptedVasOverIp:
                        _groupConnectedWith.Visible = false;
                        _groupCredentials.Visible = true;
                        _groupCertificate.Visible = true;
                        break;
                }

                UpdateControlLocations();
                ResumeLayout();
            }

            // Clearing both history fields lets RadioCheckedChanged set previous and current to
            // the reverted radio. PreviousMode then equals CurrentMode, so no loss question is
            // asked if this method runs again.
            if (radioToRevertTo != null)
            {
                _radioCheckedPrevious = _radioChecked = null;
                radioToRevertTo.Checked = true;
                return;
            }

            // Reached only when the mode change stood, so a port that now matches the mode loses
            // its error.
            ClearReservedPortError();
        }

        /// <summary>
        /// Restacks the groups from their designer positions. The offset accumulates the height
        /// plus top and bottom margins of each hidden group, and every later control shifts up by
        /// it. For example, with the first group hidden at height 100 and margins 3 and 3, the
        /// offset becomes -106. If the third group is also hidden at height 50, the buttons panel
        /// moves up 162.
        /// </summary>
        private void UpdateControlLocations()
        {
            var offset = 0;

            foreach (var controlLocation in _origins)
            {
                controlLocation.Value.ResetLocation(controlLocation.Key);

                // Visibility comes from the mode predicate, not Control.Visible, so the result
                // does not depend on whether the form has shown yet.
                if (!controlLocation.Value.Visible)
                {
                    offset -= controlLocation.Key.Size.Height + controlLocation.Key.Margin.Top + controlLocation.Key.Margin.Bottom;
                }

                if (offset != 0)
                {
                    controlLocation.Key.Location = new Point(controlLocation.Key.Location.X, controlLocation.Key.Location.Y + offset);
                }
            }
        }

        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            // Any non-blank error on a control blocks the whole OK. Only the first such error is
            // shown, and that control gets focus when it can take it.
            foreach (var value in m_oControlList.Values)
            {
                Control control;

                if ((control = value as Control) != null)
                {
                    string error = m_oErrorProvider.GetError(control);

                    if (error != null && !string.IsNullOrWhiteSpace(error))
                    {
                        Notification.ShowDialog(
                            error, Message.Error, MessageBoxButtons.OK, SystemIcons.Error, this);

                        if (control.CanFocus)
                        {
                            control.Focus();
                        }

                        return;
                    }
                }
            }

            if (m_bIsAdvancedDialog)
            {
                // The advanced dialog saves and closes only when the node uses the advanced
                // resource file and SaveAdvancedDialog succeeds; otherwise the form stays open.
                if (m_oTreeNode.UsedRESXfile == AdvancedDialogFileName && SaveAdvancedDialog())
                {
                    m_oDialogResult = DialogResult.OK;

                    if (m_oEnv.IsUXTypeDialog && m_oEnv.IsChildDialog && m_oEnv.ApplyButton != null && m_oEnv.DiscardButton != null)
                    {
                        m_oEnv.ApplyButton.Enabled = true;
                        m_oEnv.DiscardButton.Enabled = true;
                        m_oEnv.IsDataUpdated = true;
                    }

                    base.Close();
                }
            }
            else
            {
                BaseCmdOkClick(sender, e);

                if (m_ocmb_ConnectedWith != null)
                {
                    string initialId = string.Empty;

                    // Not connected is saved as the fixed empty port address. Otherwise
                    // GetDisplayName fills the ID through the ref argument from the node stored in
                    // the selected combo item.
                    if (m_ocmb_ConnectedWith.SelectedItem.ToString() == m_sNotConnected)
                    {
                        initialId = FixedPhysicalAddresses.EmptyPortAddress;
                    }
                    else
                    {
                        GetDisplayName(
                            (IConfigurationNode)((CComboBoxItemsClass)
                                        m_ocmb_ConnectedWith.SelectedItem).SaveObject, ref initialId);
                    }

                    m_oTreeNode.SetPropertyValue(DevicePropertyName.ConnectedWith, initialId);
                }

                var child = m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings);

                // Writes the slot that GetVasMode maps back to the chosen mode. Both IP modes
                // share slot 138, so the certificate name saved below is what tells them apart
                // when the node is read again.
                switch (CurrentMode())
                {
                    case VasMode.Plena: m_oTreeNode.SetPropertyValue(DevicePropertyName.Slot, _plenaSlot.ToString()); break;
                    case VasMode.VasOverIp: m_oTreeNode.SetPropertyValue(DevicePropertyName.Slot, _praesideoSlot.ToString()); break;
                    case VasMode.EncryptedVasOverIp: m_oTreeNode.SetPropertyValue(DevicePropertyName.Slot, _praesideoSlot.ToString());

                        // Encrypted mode saved without a certificate gets the base PORT_NUMBER
                        // instead of 9403, and its certificate name trims to empty. GetVasMode
                        // then reads it back as VasOverIp.
                        if (string.IsNullOrWhiteSpace(_certificateFile))
                        {
                            child?.SetPropertyValue(DevicePropertyName.PortNumber, PORT_NUMBER);
                        }
                        break;
                }

                child?.SetPropertyValue(DevicePropertyName.CertificateFileName, _certificateFile.Trim());
                child?.SetPropertyValue(DevicePropertyName.UserName, m_otxt_UserName?.Text.Trim());
                child?.SetPropertyValue(DevicePropertyName.Pwd, m_otxt_Password?.Text.Trim());

                m_oEnv.m_bConfigFileChanged = true;

                if (m_oEnv.IsUXTypeDialog && !m_oEnv.IsChildDialog)
                {
                    ((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl))
                        .UpdateEndProperties(m_oDialogResult, m_oTreeNode);
                }
            }
        }

        /// <summary>
        /// The port field is locked when a settings child exists. Otherwise it is validated on
        /// every edit and once immediately, so a stored invalid value is flagged at open.
        /// </summary>
        protected override void LoadAdvancedDialog()
        {
            base.LoadAdvancedDialog();

            if (m_oTreeNode.FirstChildOf(DeviceNodeName.PraesideoSettings) != null)
            {
                m_oPortNumber.ReadOnly = true;
                return;
            }

            m_oPortNumber.TextChanged += PortNumberOnTextChanged;
            PortNumberOnTextChanged(m_oPortNumber, EventArgs.Empty);
        }

        private void PortNumberOnTextChanged(object sender, EventArgs e)
        {
            var textBox = (TextBox)sender;
            // Accepts 1 to 65535. For example, "0" parses but fails the lower bound, "70000" fails
            // to parse as a ushort, and "9401" passes.
            if (!ushort.TryParse(textBox.Text, out var portNumber) || portNumber < 1)
            {
                m_oErrorProvider.SetError(textBox, string.Format(Message.XValueShouldBeBetweenYAndZ, m_oEnv.GetResource(94393),1, ushort.MaxValue));
                m_oErrorProvider.SetIconPadding(textBox, ErrorProviderIconPadding);
                cl.Enabled = false;
            }
            else
            {
                // Clear removes every error on the shared provider, not only the port box's.
                m_oErrorProvider.Clear();
                cl.Enabled = true;
            }
        }

        private enum VasMode
        {
            Undetermined,
            VasOverIp,
            Plena,
            EncryptedVasOverIp,
        }

        /// <summary>
        /// Holds a designer position and a visibility predicate for one group. Visible re-evaluates
        /// the predicate on each read, so it always follows the current radios.
        /// </summary>
        private class ControlLocation
        {
            private readonly Func<bool> _isVisible;
            public Point Location { get; }
            public bool Visible => _isVisible();

            public ControlLocation(Func<bool> isVisible, Point location)
            {
                _isVisible = isVisible;
                Location = location;
            }

            public void ResetLocation(Control control)
            {
                control.Location = Location;
            }
        }
    }
}
