/*
 * Shows a settings dialog that loads a set of named settings into its controls when it opens and
 * writes them back when OK is pressed. OnLoad builds a fixed sample tree, fills the colour list
 * and copies the stored values into the controls. It then removes the remote-services page and the
 * certificate page under an account-version rule and a certificate-file rule. Colour values live
 * in the list items themselves, filled either the first time an item is selected or by the colour
 * picker. OkButton_Click stores everything PopulateSettings yields at User level, stores the
 * one-time token at NextLogin level, and copies the logo only when the logo-changed flag, which
 * OnLoad resets, is set.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Settings
{
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Extension;
    using Ixdalin.BT.RPS.Service.Settings;
    using Ixdalin.ST.RPS.CrossCutting.l10n;
    using Ixdalin.ST.RPS.CrossCutting.Log;
    using BRATEZA.PanelConfig.Common.Domain.Dependency;
    using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// General, Appearance Settings Setter
    /// </summary>
    public class SettingsDialog : System.Windows.Forms.Form
    {

        /// <summary>
        /// The _settings
        /// </summary>
        private readonly Ixdalin.BT.RPS.Service.Settings.ISettings _settings;

        /// <summary>
        /// The _environment
        /// </summary>
        private readonly IEnvironment _environment;

        /// <summary>
        /// The _domain context provider
        /// </summary>
        private readonly IDomainContextProvider _domainContextProvider;

        /// <summary>
        /// The _translation
        /// </summary>
        private readonly ITranslation _translation;

        /// <summary>
        /// The _logo manager
        /// </summary>
        private readonly LogoManager _logoManager;

        #region Parameterized constructor

        /// <summary>
        /// The fields are assigned in this order because the logo manager is obtained from the
        /// resolved environment. InitializeComponent runs last, so the controls exist but keep
        /// their designer defaults until OnLoad fills them.
        /// </summary>
        public SettingsDialog(Ixdalin.BT.RPS.Service.Settings.ISettings settings, IEnvironmentProvider environmentProvider, IDomainContextProvider domainContextProvider, ITranslation translation, ILogger logger)
        {
            _settings = settings;
            // The environment is resolved once, and the tab-visibility rules in OnLoad use this
            // value.
            _environment = environmentProvider.GetCurrentEnvironment();
            // The provider is kept rather than its context, so OnLoad calls GetDomainContext again
            // for each of its two version checks.
            _domainContextProvider = domainContextProvider;
            // The translation service supplies the captions of the colour items and the help topic
            // id.
            _translation = translation;

            // The logo manager wires the logo controls only in OnLoad, after InitializeComponent
            // has created them.
            _logoManager = LogoManager.GetInstance(_environment, "LogoManagerForOptionsDialog", false);
            // Event handlers are attached here, so the value assignments made later in OnLoad
            // raise CheckedChanged, TextChanged and SelectedIndexChanged on these controls.
            InitializeComponent();
        }
        #endregion Parameterized constructor
        /// <summary>
        /// Raises the Load event and fills the dialog with the current settings.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Load subscribers run before any setting is copied in, so they see the designer
            // defaults rather than the stored values.
            base.OnLoad(e);
            // With no logo manager, the logo controls are left without wiring and the dialog still
            // loads.
            _logoManager?.InitializeComponents(_environment, selectLogoButton, logoPictureBox, logoFileNameTextBox, logoDimensionsLabel, null, logoGroupBox, clearLogoButton);
            // The preview tree must exist before SetUpColorOptions runs. Setting SelectedIndex
            // there raises SelectedIndexChanged, and that handler indexes Nodes[0].Nodes[0] of
            // this tree.
            this.LoadTreeViewAppearance();
            // Adds the colour items and selects one. That selection reads only the selected item's
            // colour from settings and paints the sample node.
            this.SetUpColorOptions();
            // Runs before the tab checks below, so controls on pages that are removed afterwards
            // are still filled with stored values.
            this.SetUpSettings();
            // The two certificate paths are read only to test whether the files exist. This dialog
            // neither shows them nor saves them.
            string cbsCertificateFilePath = _settings.Get(SettingName.CbsCertificatePath).ToString();
            string ieCertificateFilePath = _settings.Get(SettingName.IeCertificatePath).ToString();

            // The remote services tab is removed only when an environment exists and the account
            // version is below Version2Iteration14. With no environment, the tab stays.
            if (_environment != null && _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration14))
            {
                // Removing a page only detaches it from the tab control. Its proxy and token boxes
                // stay filled, so PopulateSettings still writes their loaded values back on OK.
                tabControl.TabPages.Remove(remoteServicesTab);
            }

            // The effilink tab is removed for the same version rule, or when neither certificate
            // path names an existing file. File.Exists returns false for an empty or missing path.
            if ((_environment != null && _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration14)) || (!File.Exists(cbsCertificateFilePath) && !File.Exists(ieCertificateFilePath)))
            {
                // The password box on this page is likewise still filled and is still saved when
                // the page is hidden.
                tabControl.TabPages.Remove(effilinkTab);
            }
            // Filling the text box from the stored logo path in SetUpSettings fires TextChanged,
            // which sets this flag. It is reset here so that an unchanged logo is not copied again
            // when OK is pressed.
            IsSupportInformationLogoChanged = false;
        }

        /// <summary>
        /// Sets up settings.
        /// </summary>
        private void SetUpSettings()
        {
            // Each check box uses the same setting name that PopulateSettings writes, so saving
            // and reopening the dialog gives back the same state.
            askQuestionSavingOrDownloadingCheckBox.Checked = _settings.Get(SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration).ToBoolean();
            consistencyCheckWhenConfigurationIsSavedCheckBox.Checked = _settings.Get(SettingName.PerformConsistencyCheckOnSaveConfiguration).ToBoolean();
            consistencyCheckWhenConfigurationIsDownloadedCheckBox.Checked = _settings.Get(SettingName.PerformConsistencyOnDownloadConfiguration).ToBoolean();
            showHintConsistencyCheckCheckBox.Checked = _settings.Get(SettingName.ShowHintsInConsistencyCheck).ToBoolean();

            // The control's range of 1 to 255 is set in the designer, and the control is
            // read-only, so the user changes the value only with the arrows.
            numberOfComPortsTextBox.Text = _settings.Get(SettingName.NumberOfComPortsToCheck).ToString();

            // Like every read in this method except the two token reads, these calls pass no level
            // argument.
            dynamicAddressValidationCheckBox.Checked = _settings.Get(SettingName.DynamicAddressValidation).ToBoolean();
            overrideAddressChangeCheckBox.Checked = _settings.Get(SettingName.OverrideAddressChange).ToBoolean();

            // The box is read-only in the designer, so the user cannot type a path, and its text
            // is changed only by code.
            logoFileNameTextBox.Text = _settings.Get(SettingName.SupportInformationLogoPath).ToString();
            // This refreshes the logo preview from the stored path.
            _logoManager?.UpdateLogoImage(logoFileNameTextBox.Text);

            // The check box is set before the address and port text, and the enabled state is
            // applied once both are in place.
            useProxySettingCheckBox.Checked = _settings.Get(SettingName.UseProxySettings).ToBoolean();
            proxyAddressTextBox.Text = _settings.Get(SettingName.ProxyAddress).ToString();
            // The port goes both ways as plain text. Neither this method nor PopulateSettings
            // parses it as a number.
            proxyPortTextBox.Text = _settings.Get(SettingName.ProxyPort).ToString();
            // This must be called explicitly. CheckedChanged fires only when the value differs
            // from the designer default, so a stored false would otherwise leave the address and
            // port boxes enabled.
            SetProxySettingsState();

            // Authentication is set up in the same order as the proxy group: flag first, then user
            // name and password, then the enabled state.
            proxyRequiresAuthenticationCheckBox.Checked = _settings.Get(SettingName.ProxyRequiresAuthentication).ToBoolean();
            proxyUserNameTextBox.Text = _settings.Get(SettingName.ProxyUserName).ToString();
            proxyPasswordTextBox.Text = _settings.Get(SettingName.ProxyPassword).ToString();
            // This is called explicitly for the same reason as SetProxySettingsState.
            SetProxyAuthenticationSettingsState();

            effilinkPasswordTextBox.Text = _settings.Get(SettingName.EffiLinkPassword).ToString();
            // The same setting name is read at two levels: the User token here and the NextLogin
            // one-time token below.
            userTokenTextBox.Text = _settings.Get(SettingName.FseToken, SettingLevel.User).ToString();
            // The stored one-time token is shown so that it can be kept as it is. On OK the box's
            // text is written back at NextLogin level.
            oneTimeTokenTextBox.Text = _settings.Get(SettingName.FseToken, SettingLevel.NextLogin).ToString();
        }

        /// <summary>
        /// Sets up color options.
        /// </summary>
        private void SetUpColorOptions()
        {
            // The list is sorted, so the item at index 0 is whichever sorts first, not necessarily
            // the first one added.
            appearanceListBox.Sorted = true;
            // Each item pairs a ColorSetting, whose Color is left unset here, with a translated
            // caption. Sorting compares the items' display text.
            appearanceListBox.Items.Add(new ListBoxExtendedItem<ColorSetting>(new ColorSetting { Name = SettingName.LsnMaxCurrentLimitExceededColor }, _translation.GetString("LSN_MAX_CURRENT_LIMIT_EXCEEDED")));
            appearanceListBox.Items.Add(new ListBoxExtendedItem<ColorSetting>(new ColorSetting { Name = SettingName.TtapIndicationColor }, _translation.GetString("TTAP_INDICATOR")));
            appearanceListBox.Items.Add(new ListBoxExtendedItem<ColorSetting>(new ColorSetting { Name = SettingName.NodeNotPresentInSourceColor }, _translation.GetString("NODE_NOT_PRESENT_IN_SOURCE_TARGET")));
            appearanceListBox.Items.Add(new ListBoxExtendedItem<ColorSetting>(new ColorSetting { Name = SettingName.PropertyMismatchIndicatorColor }, _translation.GetString("PROPERTY_MISMATCH")));
            appearanceListBox.Items.Add(new ListBoxExtendedItem<ColorSetting>(new ColorSetting { Name = SettingName.NodePresentAtDifferentLocation }, _translation.GetString("NODE_PRESENT_AT_DIFF_LOCATION")));
            // Selecting an item here fills its colour from settings and draws the preview.
            appearanceListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Populates the settings.
        /// </summary>
        /// <returns>The list of settings</returns>
        private IEnumerable<Setting> PopulateSettings()
        {
            // The control's text, not its decimal Value, is what gets stored.
            yield return new Setting(SettingName.NumberOfComPortsToCheck, this.numberOfComPortsTextBox.Text);
            // Check box states are yielded as booleans, the form that SetUpSettings reads back
            // with ToBoolean.
            yield return new Setting(SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration, this.askQuestionSavingOrDownloadingCheckBox.Checked);
            yield return new Setting(SettingName.PerformConsistencyCheckOnSaveConfiguration, this.consistencyCheckWhenConfigurationIsSavedCheckBox.Checked);
            yield return new Setting(SettingName.PerformConsistencyOnDownloadConfiguration, this.consistencyCheckWhenConfigurationIsDownloadedCheckBox.Checked);
            yield return new Setting(SettingName.ShowHintsInConsistencyCheck, this.showHintConsistencyCheckCheckBox.Checked);
            yield return new Setting(SettingName.DynamicAddressValidation, this.dynamicAddressValidationCheckBox.Checked);
            yield return new Setting(SettingName.OverrideAddressChange, this.overrideAddressChangeCheckBox.Checked);

            // The path is yielded even when it is empty, so clearing the box also clears the
            // stored logo path.
            yield return new Setting(SettingName.SupportInformationLogoPath, this.logoFileNameTextBox.Text);

            // The foreach cast needs every item in the list to be a
            // ListBoxExtendedItem<ColorSetting>, and SetUpColorOptions adds only that type.
            foreach (ListBoxExtendedItem<ColorSetting> appearanceItem in this.appearanceListBox.Items)
            {
                // Only items whose Color was loaded or picked are written. Untouched colours keep
                // their stored value instead of being overwritten.
                if (appearanceItem.UnboxedValue.Color.HasValue)
                {
                    // Stored as a packed ARGB integer, which Color.FromArgb reverses when the
                    // colour is read back. For example, opaque red (255, 255, 0, 0) is stored as
                    // 0xFFFF0000, which is -65536.
                    yield return new Setting(appearanceItem.UnboxedValue.Name, appearanceItem.UnboxedValue.Color.Value.ToArgb());
                }
            }

            // Proxy values are yielded even while their boxes are disabled, so unticking the proxy
            // option keeps the address and port for later.
            yield return new Setting(SettingName.UseProxySettings, useProxySettingCheckBox.Checked);
            yield return new Setting(SettingName.ProxyAddress, proxyAddressTextBox.Text);
            yield return new Setting(SettingName.ProxyPort, proxyPortTextBox.Text);
            yield return new Setting(SettingName.ProxyUserName, proxyUserNameTextBox.Text);
            yield return new Setting(SettingName.ProxyPassword, proxyPasswordTextBox.Text);
            yield return new Setting(SettingName.ProxyRequiresAuthentication, proxyRequiresAuthenticationCheckBox.Checked);

            // The password is yielded from the text box whether or not its page is still in the
            // tab control.
            yield return new Setting(SettingName.EffiLinkPassword, effilinkPasswordTextBox.Text);

            // Only the User-level token is written here. The NextLogin token is saved separately
            // in OkButton_Click.
            yield return new Setting(SettingName.FseToken, userTokenTextBox.Text);
        }

        /// <summary>
        /// Sets the state of the proxy settings.
        /// </summary>
        private void SetProxySettingsState()
        {
            // A chained assignment keeps both boxes' Enabled equal to the check box. It is called
            // from SetUpSettings and from the CheckedChanged handler.
            proxyAddressTextBox.Enabled = proxyPortTextBox.Enabled = useProxySettingCheckBox.Checked;
        }

        /// <summary>
        /// Sets the state of the proxy authentication settings.
        /// </summary>
        private void SetProxyAuthenticationSettingsState()
        {
            // Works like SetProxySettingsState, but for the user name and password boxes.
            proxyUserNameTextBox.Enabled = proxyPasswordTextBox.Enabled = proxyRequiresAuthenticationCheckBox.Checked;
        }

        /// <summary>
        /// Sets the preview appearance color.
        /// </summary>
        /// <param name="setting">The setting.</param>
        private void SetPreviewAppearanceColor(ColorSetting setting)
        {
            // A missing colour is previewed as white.
            Color settingColor = setting.Color ?? Color.White;

            // The preview is always applied to the first child node, "Node 1".
            TreeNode nodeToUse = this.appearanceTreeView.Nodes[0].Nodes[0];
            // LSN current limit usage and TTAP indicator applies to the foreground
            if (setting.Name == SettingName.TtapIndicationColor || setting.Name == SettingName.LsnMaxCurrentLimitExceededColor)
            {
                // Foreground-type settings colour the text and keep a white background.
                nodeToUse.ForeColor = settingColor;
                // BackColor is reset because the same node is reused for every item. Without this
                // reset, a background colour left by the previously selected item would stay.
                nodeToUse.BackColor = Color.White;
                return;
            }

            // All other settings colour the background under black text.
            nodeToUse.ForeColor = Color.Black;
            // Forcing black text clears a text colour left by a foreground-type item. Example:
            // after red is picked for TtapIndicationColor, selecting a background-type item turns
            // the text black and fills the node with that item's colour.
            nodeToUse.BackColor = settingColor;
        }

        /// <summary>
        /// Loads the treeview appearance.
        /// </summary>
        private void LoadTreeViewAppearance()
        {
            // Builds a fixed sample tree: the root Node holds Node 1 (children 1.1 and 1.2) and
            // Node 2 (child 2.1). Only Node 1 takes the preview colours.
            TreeNode rootNode = new TreeNode("Node");
            TreeNode nodeLevelTwo = new TreeNode("Node 1");
            TreeNode nodeLevelTwo2 = new TreeNode("Node 2");
            TreeNode nodeLevelThree = new TreeNode("Node 1.1");
            TreeNode nodeLevelThree2 = new TreeNode("Node 1.2");
            TreeNode nodeLevelThree3 = new TreeNode("Node 2.1");
            nodeLevelTwo.Nodes.Add(nodeLevelThree);
            nodeLevelTwo.Nodes.Add(nodeLevelThree2);
            nodeLevelTwo2.Nodes.Add(nodeLevelThree3);
            rootNode.Nodes.Add(nodeLevelTwo);
            rootNode.Nodes.Add(nodeLevelTwo2);
            // Nodes.Add appends, so the root added here remains Nodes[0], which is the node that
            // SetPreviewAppearanceColor indexes.
            appearanceTreeView.Nodes.Add(rootNode);
            // Expanding the tree makes Node 1 and its children visible, so the preview colours can
            // be seen without any click.
            appearanceTreeView.ExpandAll();
        }

        #region Event Handlers

        /// <summary>
        /// Handles the CheckedChanged event of the AskQuestionSavingOrDownloadingCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AskQuestionSavingOrDownloadingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // While the confirmation question is on, the save and download check boxes are
            // disabled, but their values are still saved. The designer default is unchecked, so
            // this handler runs at load only when the stored value is true.
            consistencyCheckWhenConfigurationIsSavedCheckBox.Enabled = consistencyCheckWhenConfigurationIsDownloadedCheckBox.Enabled = !askQuestionSavingOrDownloadingCheckBox.Checked;
        }

        /// <summary>
        /// Handles the Click event of the HelpButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HelpButton_Click(object sender, EventArgs e)
        {
            // The help topic id comes from the translation table. Nothing is shown if either the
            // id or the help file path is blank.
            string helpContextId = _translation.GetString("91485");
            // The help file path is read under a SettingName built from a literal string rather
            // than from one of the named members.
            string helpFilePath = _settings.Get(new SettingName("MagicPanelHelpPath")).ToString();
            if (string.IsNullOrWhiteSpace(helpContextId) || string.IsNullOrWhiteSpace(helpFilePath))
            {
                return;
            }
            // Opens the help file at the topic given by the id, with this dialog as the owner.
            System.Windows.Forms.Help.ShowHelp(this, helpFilePath, System.Windows.Forms.HelpNavigator.Topic, helpContextId);
        }

        /// <summary>
        /// Handles the Click event of the CustomColorButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CustomColorButton_Click(object sender, EventArgs e)
        {
            // This assumes an item is selected. SetUpColorOptions selects index 0 at load, so one
            // normally is.
            ListBoxExtendedItem<ColorSetting> selectedItem = this.appearanceListBox.SelectedItem as ListBoxExtendedItem<ColorSetting>;

            // The picker opens on the item's current colour, or on white if it has none.
            using (ColorDialog colorDialog = new ColorDialog { AnyColor = true, Color = selectedItem.UnboxedValue.Color ?? Color.White, FullOpen = false, ShowHelp = false })
            {
                // Closing the picker with anything but OK leaves both the item's colour and the
                // preview unchanged.
                if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // The chosen colour lives only in the list item until OK writes it.
                selectedItem.UnboxedValue.Color = colorDialog.Color;
                // The sample node is repainted at once, so the preview shows the picked colour
                // before anything is saved.
                SetPreviewAppearanceColor(selectedItem.UnboxedValue);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the appearanceListBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AppearanceListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast result is used without a check, so this handler relies on the list holding
            // only colour items.
            ListBoxExtendedItem<ColorSetting> selectedItem = this.appearanceListBox.SelectedItem as ListBoxExtendedItem<ColorSetting>;
            // Colours are read from settings lazily, the first time an item is selected. Items the
            // user never selects keep a null Color.
            selectedItem.UnboxedValue.Color = selectedItem.UnboxedValue.Color ?? Color.FromArgb((int)this._settings.Get(selectedItem.UnboxedValue.Name).ToInteger());

            // Example: a stored integer of -16711936 (0xFF00FF00) gives opaque green (255, 0, 255,
            // 0). For a background-type item such as PropertyMismatchIndicatorColor, Node 1 then
            // gets a green background under black text.
            SetPreviewAppearanceColor(selectedItem.UnboxedValue);
        }

        /// <summary>
        /// Handles the Click event of the OkButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // The lazy iterator is materialised once so the controls are read a single time before
            // the write. Settings are written only here, so Cancel leaves storage unchanged.
            this._settings.Set(this.PopulateSettings().ToArray(), SettingLevel.User);

            // The one-time token is kept at NextLogin level, apart from the user token that
            // PopulateSettings writes at User level. An empty box is stored as null rather than an
            // empty string.
            _settings.Set(SettingName.FseToken, string.IsNullOrEmpty(oneTimeTokenTextBox.Text) ? null : oneTimeTokenTextBox.Text, SettingLevel.NextLogin);

            // Because okButton's DialogResult is OK, the form closes only after this handler
            // returns, so every write happens before the caller sees OK. The copy uses the logo
            // manager's ImageFilePath, not the text box's text.
            if (IsSupportInformationLogoChanged)
            {
                // The copy runs only when a non-empty logo path was set after loading.
                LogoUtility.CopyToPublicFolder(_logoManager.ImageFilePath);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the UseProxySettingCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UseProxySettingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every toggle, including the one raised while SetUpSettings loads a stored
            // true.
            SetProxySettingsState();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the ProxyRequiresAuthenticationCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ProxyRequiresAuthenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every toggle of the authentication check box, including the one raised while
            // a stored true is loaded.
            SetProxyAuthenticationSettingsState();
        }

        /// <summary>
        /// Gets a value indicating whether [is support information logo changed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is support information logo changed]; otherwise, <c>false</c>.
        /// </value>
        public bool IsSupportInformationLogoChanged { get; private set; }

        /// <summary>
        /// Handles the TextChanged event of the LogoFileNameTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LogoFileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The flag tracks only whether the box holds text. Clearing the box after choosing a
            // logo resets the flag to false, so nothing is copied on OK.
            IsSupportInformationLogoChanged = !string.IsNullOrEmpty(logoFileNameTextBox.Text);
        }

        #endregion Event Handlers

        /* WARNING: THIS REGION WAS GENERATED AUTOMATICALLY.  DO NOT MODIFY THE CONTENTS OF THIS REGION */

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container. The child controls are disposed by
            // base.Dispose through the form's Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and applies its localized text and layout from the form's
        /// resources. It also sets the colours, the 1 to 255 range of the COM port count and the
        /// password-box options, and attaches the event handlers that the rest of the class depends
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.logoGroupBox = new System.Windows.Forms.GroupBox();
            this.selectLogoButton = new ButtonBasic();
            this.clearLogoButton = new ButtonBasic();
            this.logoDimensionsLabel = new System.Windows.Forms.Label();
            this.dimensionsLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.logoFileNameTextBox = new System.Windows.Forms.TextBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.communicationGroupBox = new System.Windows.Forms.GroupBox();
            this.numberOfComPortsTextBox = new System.Windows.Forms.NumericUpDown();
            this.numberOfComPortsLabel = new System.Windows.Forms.Label();
            this.configurationTab = new System.Windows.Forms.TabPage();
            this.addressGroupBox = new System.Windows.Forms.GroupBox();
            this.overrideAddressChangeCheckBox = new System.Windows.Forms.CheckBox();
            this.dynamicAddressValidationCheckBox = new System.Windows.Forms.CheckBox();
            this.consistencyCheckGroupBox = new System.Windows.Forms.GroupBox();
            this.showHintConsistencyCheckCheckBox = new System.Windows.Forms.CheckBox();
            this.consistencyCheckWhenConfigurationIsSavedCheckBox = new System.Windows.Forms.CheckBox();
            this.consistencyCheckWhenConfigurationIsDownloadedCheckBox = new System.Windows.Forms.CheckBox();
            this.askQuestionSavingOrDownloadingCheckBox = new System.Windows.Forms.CheckBox();
            this.appearanceTab = new System.Windows.Forms.TabPage();
            this.appearanceTreeView = new System.Windows.Forms.TreeView();
            this.customColorButton = new ButtonBasic();
            this.apperancePreviewLabel = new System.Windows.Forms.Label();
            this.appearanceListBox = new ListBoxExtended();
            this.remoteServicesTab = new System.Windows.Forms.TabPage();
            this.accountFseGroupBox = new System.Windows.Forms.GroupBox();
            this.oneTimeTokenAutomaticallyDeletedLabel = new System.Windows.Forms.Label();
            this.oneTimeTokenOverwriteUserTokenLabel = new System.Windows.Forms.Label();
            this.userTokenTextBox = new TextBoxPassword();
            this.oneTimeTokenLabel = new System.Windows.Forms.Label();
            this.oneTimeTokenTextBox = new TextBoxPassword();
            this.userTokenLabel = new System.Windows.Forms.Label();
            this.proxySettingGroupBox = new System.Windows.Forms.GroupBox();
            this.useProxySettingCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyRequiresAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyPortNoLabel = new System.Windows.Forms.Label();
            this.proxyPortTextBox = new System.Windows.Forms.TextBox();
            this.proxyPasswordLabel = new System.Windows.Forms.Label();
            this.proxyPasswordTextBox = new TextBoxPassword();
            this.proxyUserNameLabel = new System.Windows.Forms.Label();
            this.proxyUserNameTextBox = new System.Windows.Forms.TextBox();
            this.proxyAddressLabel = new System.Windows.Forms.Label();
            this.proxyAddressTextBox = new System.Windows.Forms.TextBox();
            this.effilinkTab = new System.Windows.Forms.TabPage();
            this.effilinkPasswordLabel = new System.Windows.Forms.Label();
            this.effilinkPasswordTextBox = new TextBoxPassword();
            this.okButton = new ButtonPrimary();
            this.cancelButton = new ButtonBasic();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.helpButton = new ButtonBasic();
            this.topSupergraphic = new TopSupergraphic();
            this.tabControl.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.logoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.communicationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfComPortsTextBox)).BeginInit();
            this.configurationTab.SuspendLayout();
            this.addressGroupBox.SuspendLayout();
            this.consistencyCheckGroupBox.SuspendLayout();
            this.appearanceTab.SuspendLayout();
            this.remoteServicesTab.SuspendLayout();
            this.accountFseGroupBox.SuspendLayout();
            this.proxySettingGroupBox.SuspendLayout();
            this.effilinkTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.generalTab);
            this.tabControl.Controls.Add(this.configurationTab);
            this.tabControl.Controls.Add(this.appearanceTab);
            this.tabControl.Controls.Add(this.remoteServicesTab);
            this.tabControl.Controls.Add(this.effilinkTab);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.logoGroupBox);
            this.generalTab.Controls.Add(this.communicationGroupBox);
            resources.ApplyResources(this.generalTab, "generalTab");
            this.generalTab.Name = "generalTab";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // logoGroupBox
            // 
            resources.ApplyResources(this.logoGroupBox, "logoGroupBox");
            this.logoGroupBox.Controls.Add(this.selectLogoButton);
            this.logoGroupBox.Controls.Add(this.clearLogoButton);
            this.logoGroupBox.Controls.Add(this.logoDimensionsLabel);
            this.logoGroupBox.Controls.Add(this.dimensionsLabel);
            this.logoGroupBox.Controls.Add(this.logoPictureBox);
            this.logoGroupBox.Controls.Add(this.logoFileNameTextBox);
            this.logoGroupBox.Controls.Add(this.fileNameLabel);
            this.logoGroupBox.Name = "logoGroupBox";
            this.logoGroupBox.TabStop = false;
            // 
            // selectLogoButton
            // 
            this.selectLogoButton.AutoEllipsis = true;
            this.selectLogoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.selectLogoButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.selectLogoButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.selectLogoButton, "selectLogoButton");
            this.selectLogoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.selectLogoButton.Name = "selectLogoButton";
            this.selectLogoButton.UseVisualStyleBackColor = true;
            // 
            // clearLogoButton
            // 
            this.clearLogoButton.AutoEllipsis = true;
            this.clearLogoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.clearLogoButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.clearLogoButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.clearLogoButton, "clearLogoButton");
            this.clearLogoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.clearLogoButton.Name = "clearLogoButton";
            this.clearLogoButton.UseVisualStyleBackColor = true;
            // 
            // logoDimensionsLabel
            // 
            resources.ApplyResources(this.logoDimensionsLabel, "logoDimensionsLabel");
            this.logoDimensionsLabel.Name = "logoDimensionsLabel";
            // 
            // dimensionsLabel
            // 
            resources.ApplyResources(this.dimensionsLabel, "dimensionsLabel");
            this.dimensionsLabel.Name = "dimensionsLabel";
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            // 
            // logoFileNameTextBox
            // 
            resources.ApplyResources(this.logoFileNameTextBox, "logoFileNameTextBox");
            this.logoFileNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.logoFileNameTextBox.Name = "logoFileNameTextBox";
            this.logoFileNameTextBox.ReadOnly = true;
            this.logoFileNameTextBox.TextChanged += new System.EventHandler(this.LogoFileNameTextBox_TextChanged);
            // 
            // fileNameLabel
            // 
            resources.ApplyResources(this.fileNameLabel, "fileNameLabel");
            this.fileNameLabel.Name = "fileNameLabel";
            // 
            // communicationGroupBox
            // 
            resources.ApplyResources(this.communicationGroupBox, "communicationGroupBox");
            this.communicationGroupBox.Controls.Add(this.numberOfComPortsTextBox);
            this.communicationGroupBox.Controls.Add(this.numberOfComPortsLabel);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.TabStop = false;
            // 
            // numberOfComPortsTextBox
            // 
            resources.ApplyResources(this.numberOfComPortsTextBox, "numberOfComPortsTextBox");
            this.numberOfComPortsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.numberOfComPortsTextBox.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numberOfComPortsTextBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfComPortsTextBox.Name = "numberOfComPortsTextBox";
            this.numberOfComPortsTextBox.ReadOnly = true;
            this.numberOfComPortsTextBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numberOfComPortsLabel
            // 
            resources.ApplyResources(this.numberOfComPortsLabel, "numberOfComPortsLabel");
            this.numberOfComPortsLabel.Name = "numberOfComPortsLabel";
            // 
            // configurationTab
            // 
            this.configurationTab.Controls.Add(this.addressGroupBox);
            this.configurationTab.Controls.Add(this.consistencyCheckGroupBox);
            resources.ApplyResources(this.configurationTab, "configurationTab");
            this.configurationTab.Name = "configurationTab";
            this.configurationTab.UseVisualStyleBackColor = true;
            // 
            // addressGroupBox
            // 
            resources.ApplyResources(this.addressGroupBox, "addressGroupBox");
            this.addressGroupBox.Controls.Add(this.overrideAddressChangeCheckBox);
            this.addressGroupBox.Controls.Add(this.dynamicAddressValidationCheckBox);
            this.addressGroupBox.Name = "addressGroupBox";
            this.addressGroupBox.TabStop = false;
            // 
            // overrideAddressChangeCheckBox
            // 
            resources.ApplyResources(this.overrideAddressChangeCheckBox, "overrideAddressChangeCheckBox");
            this.overrideAddressChangeCheckBox.Name = "overrideAddressChangeCheckBox";
            // 
            // dynamicAddressValidationCheckBox
            // 
            resources.ApplyResources(this.dynamicAddressValidationCheckBox, "dynamicAddressValidationCheckBox");
            this.dynamicAddressValidationCheckBox.Name = "dynamicAddressValidationCheckBox";
            // 
            // consistencyCheckGroupBox
            // 
            resources.ApplyResources(this.consistencyCheckGroupBox, "consistencyCheckGroupBox");
            this.consistencyCheckGroupBox.Controls.Add(this.showHintConsistencyCheckCheckBox);
            this.consistencyCheckGroupBox.Controls.Add(this.consistencyCheckWhenConfigurationIsSavedCheckBox);
            this.consistencyCheckGroupBox.Controls.Add(this.consistencyCheckWhenConfigurationIsDownloadedCheckBox);
            this.consistencyCheckGroupBox.Controls.Add(this.askQuestionSavingOrDownloadingCheckBox);
            this.consistencyCheckGroupBox.Name = "consistencyCheckGroupBox";
            this.consistencyCheckGroupBox.TabStop = false;
            // 
            // showHintConsistencyCheckCheckBox
            // 
            resources.ApplyResources(this.showHintConsistencyCheckCheckBox, "showHintConsistencyCheckCheckBox");
            this.showHintConsistencyCheckCheckBox.Name = "showHintConsistencyCheckCheckBox";
            // 
            // consistencyCheckWhenConfigurationIsSavedCheckBox
            // 
            resources.ApplyResources(this.consistencyCheckWhenConfigurationIsSavedCheckBox, "consistencyCheckWhenConfigurationIsSavedCheckBox");
            this.consistencyCheckWhenConfigurationIsSavedCheckBox.Name = "consistencyCheckWhenConfigurationIsSavedCheckBox";
            // 
            // consistencyCheckWhenConfigurationIsDownloadedCheckBox
            // 
            resources.ApplyResources(this.consistencyCheckWhenConfigurationIsDownloadedCheckBox, "consistencyCheckWhenConfigurationIsDownloadedCheckBox");
            this.consistencyCheckWhenConfigurationIsDownloadedCheckBox.Name = "consistencyCheckWhenConfigurationIsDownloadedCheckBox";
            // 
            // askQuestionSavingOrDownloadingCheckBox
            // 
            resources.ApplyResources(this.askQuestionSavingOrDownloadingCheckBox, "askQuestionSavingOrDownloadingCheckBox");
            this.askQuestionSavingOrDownloadingCheckBox.Name = "askQuestionSavingOrDownloadingCheckBox";
            this.askQuestionSavingOrDownloadingCheckBox.CheckedChanged += new System.EventHandler(this.AskQuestionSavingOrDownloadingCheckBox_CheckedChanged);
            // 
            // appearanceTab
            // 
            this.appearanceTab.Controls.Add(this.appearanceTreeView);
            this.appearanceTab.Controls.Add(this.customColorButton);
            this.appearanceTab.Controls.Add(this.apperancePreviewLabel);
            this.appearanceTab.Controls.Add(this.appearanceListBox);
            resources.ApplyResources(this.appearanceTab, "appearanceTab");
            this.appearanceTab.Name = "appearanceTab";
            this.appearanceTab.UseVisualStyleBackColor = true;
            // 
            // appearanceTreeView
            // 
            resources.ApplyResources(this.appearanceTreeView, "appearanceTreeView");
            this.appearanceTreeView.Name = "appearanceTreeView";
            // 
            // customColorButton
            // 
            resources.ApplyResources(this.customColorButton, "customColorButton");
            this.customColorButton.AutoEllipsis = true;
            this.customColorButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.customColorButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.customColorButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.customColorButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.customColorButton.Name = "customColorButton";
            this.customColorButton.UseVisualStyleBackColor = true;
            this.customColorButton.Click += new System.EventHandler(this.CustomColorButton_Click);
            // 
            // apperancePreviewLabel
            // 
            resources.ApplyResources(this.apperancePreviewLabel, "apperancePreviewLabel");
            this.apperancePreviewLabel.Name = "apperancePreviewLabel";
            // 
            // appearanceListBox
            // 
            resources.ApplyResources(this.appearanceListBox, "appearanceListBox");
            this.appearanceListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.appearanceListBox.FormattingEnabled = true;
            this.appearanceListBox.Name = "appearanceListBox";
            this.appearanceListBox.ToolTipMessageIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.appearanceListBox.ToolTipTitle = "";
            this.appearanceListBox.SelectedIndexChanged += new System.EventHandler(this.AppearanceListBox_SelectedIndexChanged);
            // 
            // remoteServicesTab
            // 
            resources.ApplyResources(this.remoteServicesTab, "remoteServicesTab");
            this.remoteServicesTab.BackColor = System.Drawing.Color.White;
            this.remoteServicesTab.Controls.Add(this.accountFseGroupBox);
            this.remoteServicesTab.Controls.Add(this.proxySettingGroupBox);
            this.remoteServicesTab.Name = "remoteServicesTab";
            // 
            // accountFseGroupBox
            // 
            resources.ApplyResources(this.accountFseGroupBox, "accountFseGroupBox");
            this.accountFseGroupBox.Controls.Add(this.oneTimeTokenAutomaticallyDeletedLabel);
            this.accountFseGroupBox.Controls.Add(this.oneTimeTokenOverwriteUserTokenLabel);
            this.accountFseGroupBox.Controls.Add(this.userTokenTextBox);
            this.accountFseGroupBox.Controls.Add(this.oneTimeTokenLabel);
            this.accountFseGroupBox.Controls.Add(this.oneTimeTokenTextBox);
            this.accountFseGroupBox.Controls.Add(this.userTokenLabel);
            this.accountFseGroupBox.Name = "accountFseGroupBox";
            this.accountFseGroupBox.TabStop = false;
            // 
            // oneTimeTokenAutomaticallyDeletedLabel
            // 
            resources.ApplyResources(this.oneTimeTokenAutomaticallyDeletedLabel, "oneTimeTokenAutomaticallyDeletedLabel");
            this.oneTimeTokenAutomaticallyDeletedLabel.Name = "oneTimeTokenAutomaticallyDeletedLabel";
            // 
            // oneTimeTokenOverwriteUserTokenLabel
            // 
            resources.ApplyResources(this.oneTimeTokenOverwriteUserTokenLabel, "oneTimeTokenOverwriteUserTokenLabel");
            this.oneTimeTokenOverwriteUserTokenLabel.Name = "oneTimeTokenOverwriteUserTokenLabel";
            // 
            // userTokenTextBox
            // 
            resources.ApplyResources(this.userTokenTextBox, "userTokenTextBox");
            this.userTokenTextBox.CanRevealPassword = false;
            this.userTokenTextBox.Name = "userTokenTextBox";
            this.userTokenTextBox.RevealIconOffsetXFromRight = -24;
            this.userTokenTextBox.RevealIconYPosition = -2;
            this.userTokenTextBox.RevealPasswordAsToggle = false;
            this.userTokenTextBox.RevealPasswordTimeout = System.TimeSpan.Parse("00:00:07");
            this.userTokenTextBox.RevealPasswordToolTip = null;
            this.userTokenTextBox.UseSystemPasswordChar = true;
            // 
            // oneTimeTokenLabel
            // 
            resources.ApplyResources(this.oneTimeTokenLabel, "oneTimeTokenLabel");
            this.oneTimeTokenLabel.Name = "oneTimeTokenLabel";
            // 
            // oneTimeTokenTextBox
            // 
            resources.ApplyResources(this.oneTimeTokenTextBox, "oneTimeTokenTextBox");
            this.oneTimeTokenTextBox.CanRevealPassword = false;
            this.oneTimeTokenTextBox.Name = "oneTimeTokenTextBox";
            this.oneTimeTokenTextBox.RevealIconOffsetXFromRight = -24;
            this.oneTimeTokenTextBox.RevealIconYPosition = -2;
            this.oneTimeTokenTextBox.RevealPasswordAsToggle = false;
            this.oneTimeTokenTextBox.RevealPasswordTimeout = System.TimeSpan.Parse("00:00:07");
            this.oneTimeTokenTextBox.RevealPasswordToolTip = null;
            this.oneTimeTokenTextBox.UseSystemPasswordChar = true;
            // 
            // userTokenLabel
            // 
            resources.ApplyResources(this.userTokenLabel, "userTokenLabel");
            this.userTokenLabel.Name = "userTokenLabel";
            // 
            // proxySettingGroupBox
            // 
            resources.ApplyResources(this.proxySettingGroupBox, "proxySettingGroupBox");
            this.proxySettingGroupBox.Controls.Add(this.useProxySettingCheckBox);
            this.proxySettingGroupBox.Controls.Add(this.proxyRequiresAuthenticationCheckBox);
            this.proxySettingGroupBox.Controls.Add(this.proxyPortNoLabel);
            this.proxySettingGroupBox.Controls.Add(this.proxyPortTextBox);
            this.proxySettingGroupBox.Controls.Add(this.proxyPasswordLabel);
            this.proxySettingGroupBox.Controls.Add(this.proxyPasswordTextBox);
            this.proxySettingGroupBox.Controls.Add(this.proxyUserNameLabel);
            this.proxySettingGroupBox.Controls.Add(this.proxyUserNameTextBox);
            this.proxySettingGroupBox.Controls.Add(this.proxyAddressLabel);
            this.proxySettingGroupBox.Controls.Add(this.proxyAddressTextBox);
            this.proxySettingGroupBox.Name = "proxySettingGroupBox";
            this.proxySettingGroupBox.TabStop = false;
            // 
            // useProxySettingCheckBox
            // 
            resources.ApplyResources(this.useProxySettingCheckBox, "useProxySettingCheckBox");
            this.useProxySettingCheckBox.Name = "useProxySettingCheckBox";
            this.useProxySettingCheckBox.UseVisualStyleBackColor = true;
            this.useProxySettingCheckBox.CheckedChanged += new System.EventHandler(this.UseProxySettingCheckBox_CheckedChanged);
            // 
            // proxyRequiresAuthenticationCheckBox
            // 
            resources.ApplyResources(this.proxyRequiresAuthenticationCheckBox, "proxyRequiresAuthenticationCheckBox");
            this.proxyRequiresAuthenticationCheckBox.Name = "proxyRequiresAuthenticationCheckBox";
            this.proxyRequiresAuthenticationCheckBox.UseVisualStyleBackColor = true;
            this.proxyRequiresAuthenticationCheckBox.CheckedChanged += new System.EventHandler(this.ProxyRequiresAuthenticationCheckBox_CheckedChanged);
            // 
            // proxyPortNoLabel
            // 
            resources.ApplyResources(this.proxyPortNoLabel, "proxyPortNoLabel");
            this.proxyPortNoLabel.Name = "proxyPortNoLabel";
            // 
            // proxyPortTextBox
            // 
            resources.ApplyResources(this.proxyPortTextBox, "proxyPortTextBox");
            this.proxyPortTextBox.Name = "proxyPortTextBox";
            // 
            // proxyPasswordLabel
            // 
            resources.ApplyResources(this.proxyPasswordLabel, "proxyPasswordLabel");
            this.proxyPasswordLabel.Name = "proxyPasswordLabel";
            // 
            // proxyPasswordTextBox
            // 
            resources.ApplyResources(this.proxyPasswordTextBox, "proxyPasswordTextBox");
            this.proxyPasswordTextBox.CanRevealPassword = true;
            this.proxyPasswordTextBox.Name = "proxyPasswordTextBox";
            this.proxyPasswordTextBox.RevealIconOffsetXFromRight = -24;
            this.proxyPasswordTextBox.RevealIconYPosition = -2;
            this.proxyPasswordTextBox.RevealPasswordAsToggle = false;
            this.proxyPasswordTextBox.RevealPasswordTimeout = System.TimeSpan.Parse("00:00:07");
            this.proxyPasswordTextBox.RevealPasswordToolTip = null;
            this.proxyPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // proxyUserNameLabel
            // 
            resources.ApplyResources(this.proxyUserNameLabel, "proxyUserNameLabel");
            this.proxyUserNameLabel.Name = "proxyUserNameLabel";
            // 
            // proxyUserNameTextBox
            // 
            resources.ApplyResources(this.proxyUserNameTextBox, "proxyUserNameTextBox");
            this.proxyUserNameTextBox.Name = "proxyUserNameTextBox";
            // 
            // proxyAddressLabel
            // 
            resources.ApplyResources(this.proxyAddressLabel, "proxyAddressLabel");
            this.proxyAddressLabel.Name = "proxyAddressLabel";
            // 
            // proxyAddressTextBox
            // 
            resources.ApplyResources(this.proxyAddressTextBox, "proxyAddressTextBox");
            this.proxyAddressTextBox.Name = "proxyAddressTextBox";
            // 
            // effilinkTab
            // 
            this.effilinkTab.BackColor = System.Drawing.Color.White;
            this.effilinkTab.Controls.Add(this.effilinkPasswordLabel);
            this.effilinkTab.Controls.Add(this.effilinkPasswordTextBox);
            resources.ApplyResources(this.effilinkTab, "effilinkTab");
            this.effilinkTab.Name = "effilinkTab";
            // 
            // effilinkPasswordLabel
            // 
            resources.ApplyResources(this.effilinkPasswordLabel, "effilinkPasswordLabel");
            this.effilinkPasswordLabel.BackColor = System.Drawing.Color.White;
            this.effilinkPasswordLabel.Name = "effilinkPasswordLabel";
            // 
            // effilinkPasswordTextBox
            // 
            resources.ApplyResources(this.effilinkPasswordTextBox, "effilinkPasswordTextBox");
            this.effilinkPasswordTextBox.CanRevealPassword = true;
            this.effilinkPasswordTextBox.Name = "effilinkPasswordTextBox";
            this.effilinkPasswordTextBox.RevealIconOffsetXFromRight = -24;
            this.effilinkPasswordTextBox.RevealIconYPosition = -2;
            this.effilinkPasswordTextBox.RevealPasswordAsToggle = false;
            this.effilinkPasswordTextBox.RevealPasswordTimeout = System.TimeSpan.Parse("00:00:07");
            this.effilinkPasswordTextBox.RevealPasswordToolTip = null;
            this.effilinkPasswordTextBox.UseSystemPasswordChar = true;

            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.AutoEllipsis = true;
            this.okButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(142)))), ((int)(((byte)(207)))));
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);

            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.AutoEllipsis = true;
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
            this.cancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;

            // 
            // helpButton
            //
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.AutoEllipsis = true;
            this.helpButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.helpButton.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.helpButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.helpButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(192)))));
            this.helpButton.Name = "helpButton";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);            
            
            // 
            // topSupergraphic
            // 
            resources.ApplyResources(this.topSupergraphic, "topSupergraphic");
            this.topSupergraphic.Name = "topSupergraphic";
            // 
            // SettingsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.topSupergraphic);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.tabControl);
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowIcon = false;
            this.tabControl.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.logoGroupBox.ResumeLayout(false);
            this.logoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.communicationGroupBox.ResumeLayout(false);
            this.communicationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfComPortsTextBox)).EndInit();
            this.configurationTab.ResumeLayout(false);
            this.addressGroupBox.ResumeLayout(false);
            this.addressGroupBox.PerformLayout();
            this.consistencyCheckGroupBox.ResumeLayout(false);
            this.consistencyCheckGroupBox.PerformLayout();
            this.appearanceTab.ResumeLayout(false);
            this.appearanceTab.PerformLayout();
            this.remoteServicesTab.ResumeLayout(false);
            this.accountFseGroupBox.ResumeLayout(false);
            this.accountFseGroupBox.PerformLayout();
            this.proxySettingGroupBox.ResumeLayout(false);
            this.proxySettingGroupBox.PerformLayout();
            this.effilinkTab.ResumeLayout(false);
            this.effilinkTab.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container for non-control components, which Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// Held as a field so that OnLoad can remove this page from tabControl under the version
        /// rule.
        /// </summary>
        private System.Windows.Forms.TabPage remoteServicesTab;
        /// <summary>
        /// Held as a field so that OnLoad can remove this page under the version rule or the
        /// certificate-file rule.
        /// </summary>
        private System.Windows.Forms.TabPage effilinkTab;
        /// <summary>
        /// Returns DialogResult.OK and runs OkButton_Click, the only place where settings are
        /// written.
        /// </summary>
        private ButtonPrimary okButton;
        /// <summary>
        /// This is the form's CancelButton, so Escape closes the dialog without any settings being
        /// written.
        /// </summary>
        private ButtonBasic cancelButton;
        private System.Windows.Forms.Label effilinkPasswordLabel;
        private TextBoxPassword effilinkPasswordTextBox;
        private System.Windows.Forms.GroupBox proxySettingGroupBox;
        private System.Windows.Forms.CheckBox useProxySettingCheckBox;
        private System.Windows.Forms.CheckBox proxyRequiresAuthenticationCheckBox;
        private System.Windows.Forms.Label proxyPortNoLabel;
        private System.Windows.Forms.TextBox proxyPortTextBox;
        private System.Windows.Forms.Label proxyPasswordLabel;
        private TextBoxPassword proxyPasswordTextBox;
        private System.Windows.Forms.Label proxyUserNameLabel;
        private System.Windows.Forms.TextBox proxyUserNameTextBox;
        private System.Windows.Forms.Label proxyAddressLabel;
        private System.Windows.Forms.TextBox proxyAddressTextBox;
        private System.Windows.Forms.TabPage generalTab;
        private System.Windows.Forms.GroupBox communicationGroupBox;
        /// <summary>
        /// This is a NumericUpDown limited to 1 to 255. Its Text, not its Value, is what is loaded
        /// and saved.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numberOfComPortsTextBox;
        private System.Windows.Forms.Label numberOfComPortsLabel;
        private System.Windows.Forms.GroupBox logoGroupBox;
        private System.Windows.Forms.Label logoDimensionsLabel;
        private System.Windows.Forms.Label dimensionsLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        /// <summary>
        /// Read-only path box. Its TextChanged handler sets IsSupportInformationLogoChanged, and
        /// the logo manager receives it in OnLoad.
        /// </summary>
        private System.Windows.Forms.TextBox logoFileNameTextBox;
        private System.Windows.Forms.Label fileNameLabel;
        private ButtonBasic selectLogoButton;
        private ButtonBasic clearLogoButton;
        private System.Windows.Forms.TabPage configurationTab;
        private System.Windows.Forms.GroupBox addressGroupBox;
        private System.Windows.Forms.CheckBox overrideAddressChangeCheckBox;
        private System.Windows.Forms.CheckBox dynamicAddressValidationCheckBox;
        private System.Windows.Forms.GroupBox consistencyCheckGroupBox;
        private System.Windows.Forms.CheckBox showHintConsistencyCheckCheckBox;
        private System.Windows.Forms.CheckBox consistencyCheckWhenConfigurationIsSavedCheckBox;
        private System.Windows.Forms.CheckBox consistencyCheckWhenConfigurationIsDownloadedCheckBox;
        private System.Windows.Forms.CheckBox askQuestionSavingOrDownloadingCheckBox;
        private System.Windows.Forms.TabPage appearanceTab;
        private ButtonBasic customColorButton;
        private System.Windows.Forms.Label apperancePreviewLabel;
        /// <summary>
        /// Owner-drawn list of colour items. Its selection decides which setting the sample node
        /// shows and which item the picker edits.
        /// </summary>
        private ListBoxExtended appearanceListBox;
        private System.Windows.Forms.ColorDialog colorDialog;
        private ButtonBasic helpButton;
        private TopSupergraphic topSupergraphic;
        /// <summary>
        /// Holds the sample tree built by LoadTreeViewAppearance, and Nodes[0].Nodes[0] of it is
        /// recoloured.
        /// </summary>
        private System.Windows.Forms.TreeView appearanceTreeView;
        private System.Windows.Forms.GroupBox accountFseGroupBox;
        /// <summary>
        /// Holds the User-level token. Its input is masked and CanRevealPassword is false.
        /// </summary>
        private TextBoxPassword userTokenTextBox;
        private System.Windows.Forms.Label oneTimeTokenLabel;
        /// <summary>
        /// Holds the NextLogin-level token. It is masked like the user token box, and on OK an
        /// empty box is stored as null.
        /// </summary>
        private TextBoxPassword oneTimeTokenTextBox;
        private System.Windows.Forms.Label userTokenLabel;
        private System.Windows.Forms.Label oneTimeTokenAutomaticallyDeletedLabel;
        private System.Windows.Forms.Label oneTimeTokenOverwriteUserTokenLabel;

        #endregion Component Designer generated code
    }
}
