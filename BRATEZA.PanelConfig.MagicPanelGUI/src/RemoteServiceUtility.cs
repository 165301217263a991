namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelDependency;
    using BRATEZA.UTIL;

    /// <summary>
    /// This class provides utilities for Remote Service plugin.
    /// </summary>
    internal static class RemoteServiceUtility
    {
        /// <summary>
        /// This method configures gateway panel value.
        /// </summary>
        /// <param name="environment"> Environment object. </param>
        /// <param name="selectedGatewayPanel"> Selected Gateway Panel. </param>
        /// <returns> Flag indicating, whether saved settings or closed the dialog with default value. </returns>
        internal static bool ConfigureGatewayPanelIpValue(IEnvironment environment, IConfigurationNode selectedGatewayPanel)
        {
            string errorMessage = string.Empty;
            // Stays true when both checks pass, so a correctly configured panel needs no dialog.
            var remoteServicesDialogResult = true;
            if (CElementRelatedHelper.GetSaveValue(selectedGatewayPanel, "useEthernetSettings") == "ST_NO")
            {
                // A trailing newline is added so that a second message from the IP and gateway
                // check starts on its own line.
                errorMessage = (environment.GetResource(94805) ?? "Ethernet setting must be enabled in Network dialog to add Remote Services.") + System.Environment.NewLine;
            }

            // Both the panel IP address and the gateway must be set; either one empty is enough to
            // warn.
            if (string.IsNullOrEmpty(selectedGatewayPanel.GetPropertyValue("ipAddress")) || string.IsNullOrEmpty(selectedGatewayPanel.GetPropertyValue("gateway")))
            {
                errorMessage += environment.GetResource(94894) ?? "Gateway panel IP address and Gateway address must be configured for Remote Services.";
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                // Pressing OK opens the IP settings dialog and the result becomes whether that
                // dialog was confirmed; Cancel returns false without opening it.
                remoteServicesDialogResult = CMessageBox.Show(errorMessage, environment.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand, environment.GetResource(94862)) == DialogResult.OK ? SaveGatewayPanelIpValue(environment, selectedGatewayPanel) : false;
            }

            return remoteServicesDialogResult;
        }

        /// <summary>
        /// Method used to check for invalid input values.
        /// </summary>
        /// <param name="ipAddress"> IP address control. </param>
        /// <param name="portNumber"> Port number control. </param>
        /// <param name="networkID"> Network ID. </param>
        /// <param name="environment"> Environment object.</param>
        /// <returns>If error return true else, false.</returns>
        internal static bool IsError(Control ipAddress, string portNumber, string networkID, IEnvironment environment)
        {
            bool error = false;
            string errorMessage = string.Empty;

            // The cast assumes the control is a CIPAddressTextBox; any other control type gives
            // null and an exception when IsValid is read.
            bool isValidIpAddrees = (ipAddress as CIPAddressTextBox).IsValid;

            // The || chain short-circuits, so checks stop at the first failure and the message box
            // shows only that one error; the IP check runs first and assigns the message outright
            // rather than appending.
            if (IsIpAddressInvalid(ref errorMessage, isValidIpAddrees, environment) || IsPortNumberInvalid(ref errorMessage, portNumber, environment) || IsNetworkIDInvalid(ref errorMessage, networkID, environment))
            {
                CMessageBox.Show(errorMessage, environment.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                error = true;
            }

            return error;
        }

        /// <summary>
        /// This method builds propery panel's ip address.
        /// </summary>
        /// <param name="ipAddress"> ip Address of panel. </param>
        /// <returns> panel's saveIPAddress. </returns>
        internal static string GetSaveIpAddress(string ipAddress)
        {
            // "..." is an address box with all four octets empty, which is stored as an empty
            // string rather than saved as dots.
            if (string.Compare(ipAddress, "...", System.StringComparison.OrdinalIgnoreCase) != 0)
            {
                return ipAddress;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This method checks if the value is valid.
        /// </summary>
        /// <param name="portNumber"> portNumber of panel. </param>
        /// <returns> if valids returns the value else return 0. </returns>
        internal static string GetValidPortNumber(string portNumber)
        {
            if (!string.IsNullOrEmpty(portNumber))
            {
                return portNumber;
            }
            else
            {
                // An empty port is stored as "0" instead of an empty value.
                return "0";
            }
        }

        /// <summary>
        /// This method sets the button position in the dialog.
        /// </summary>
        /// <param name="buttonApply"> buttonApply </param>
        /// <param name="buttonDiscard"> buttonDiscard. </param>
        /// <param name="buttonhelp"> buttonhelp </param>
        /// <param name="buttonYPosition"> Position for the button. </param>
        internal static void RepositionButton(Control buttonApply, Control buttonDiscard, Button buttonhelp, int buttonYPosition)
        {
            // Only the Y coordinate changes; each button keeps its X position and size, so the
            // three buttons line up on one row.
            buttonApply.SetBounds(buttonApply.Location.X, buttonYPosition, buttonApply.Size.Width, buttonApply.Size.Height);
            buttonDiscard.SetBounds(buttonDiscard.Location.X, buttonYPosition, buttonDiscard.Size.Width, buttonDiscard.Size.Height);
            buttonhelp.SetBounds(buttonhelp.Location.X, buttonYPosition, buttonhelp.Size.Width, buttonhelp.Size.Height);
        }

        /// <summary>
        /// This method checks the network id is valid.
        /// </summary>
        /// <param name="errorMessage">This is a ref parameter used within this function to pass error messages.</param>
        /// <param name="networkID"> Network ID. </param>
        /// <param name="environment"> Environment object.</param>
        /// <returns>True when status is network id is not valid.</returns>
        private static bool IsNetworkIDInvalid(ref string errorMessage, string networkID, IEnvironment environment)
        {
            char[] textArray = networkID.ToCharArray();
            bool status = false;

            foreach (char character in textArray)
            {
                // Letters and digits are always allowed, and any other character must be in
                // SupportedNetworkIdCharacters. An empty network ID has no characters and
                // therefore passes.
                if (!char.IsLetterOrDigit(character) && !RemoteServiceConstants.SupportedNetworkIdCharacters.Contains(character))
                {
                    status = true;
                    errorMessage = errorMessage + System.Environment.NewLine + environment.GetResource(94637);
                    // Only the first bad character matters, so the message is appended once.
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// This method checks the port number is valid.
        /// </summary>
        /// <param name="errorMessage">This is a ref parameter used within this function to pass error messages.</param>
        /// <param name="portNumber">port Number.</param>
        /// <param name="environment"> Environment object.</param>
        /// <returns>True when status is number is not valid.</returns>
        private static bool IsPortNumberInvalid(ref string errorMessage, string portNumber, IEnvironment environment)
        {
            int portNumberValue = 0;
            bool status = false;

            // An empty port is accepted here, which matches GetValidPortNumber turning it into
            // "0".
            if (!string.IsNullOrEmpty(portNumber))
            {
                // Any integer from 0 to 65535 passes, so "0" is valid; text that does not parse as
                // an int, such as "80a", is rejected.
                if (!int.TryParse(portNumber, out portNumberValue) || portNumberValue > 65535 || portNumberValue < 0)
                {
                    errorMessage = errorMessage + System.Environment.NewLine + environment.GetResource(94593);
                    status = true;
                }
            }

            return status;
        }

        /// <summary>
        /// This method checks the IP Address is valid.
        /// </summary>
        /// <param name="errorMessage">This is a ref parameter used within this function to pass error messages.</param>
        /// <param name="aIsIpAddressValid">Flag indicating, whether IP address is valids or not.</param>
        /// <param name="environment"> Environment object.</param>
        /// <returns>True when status is not valid.</returns>
        private static bool IsIpAddressInvalid(ref string errorMessage, bool aIsIpAddressValid, IEnvironment environment)
        {
            bool status = false;

            if (!aIsIpAddressValid)
            {
                // Assigns instead of appending, which is fine because this check always runs first
                // on an empty message.
                errorMessage = environment.GetResource(10510) + System.Environment.NewLine + ", " + environment.GetResource(40060) + System.Environment.NewLine + environment.GetResource(10511);
                status = true;
            }

            return status;
        }

        /// <summary>
        /// This method saves the gateway IP.
        /// </summary>
        /// <param name="environment">Environment object.</param>
        /// <param name="selectedGatewayPanel">Selected Gateway Panel.</param>
        /// <returns>Status of saved form.</returns>
        private static bool SaveGatewayPanelIpValue(IEnvironment environment, IConfigurationNode selectedGatewayPanel)
        {
            List<IConfigurationNode> subNodes = new List<IConfigurationNode>();
            // Copies the sibling nodes of the gateway panel, including the panel itself, into a
            // list for the IP settings dialog.
            foreach (IConfigurationNode subNode in selectedGatewayPanel.m_oParent.m_oSubNodes)
            {
                subNodes.Add(subNode);
            }

            CIPSettings abc = new CIPSettings(environment, selectedGatewayPanel, subNodes, false, false);

            // The child-dialog flag is set only while the IP settings dialog is open, and it is
            // reset once ShowDialog returns.
            environment.IsChildDialog = true;
            var dialogResult = abc.ShowDialog();

            environment.IsChildDialog = false;

            // The display name is refreshed whether the dialog was confirmed or cancelled.
            UpdatePanelDisplayName(environment, selectedGatewayPanel);
            return dialogResult == DialogResult.OK;
        }

        /// <summary>
        /// This method updates panel display name.
        /// </summary>
        /// <param name="environment">Environment object.</param>
        /// <param name="selectedGatewayPanel">Selected Gateway Panel.</param>
        private static void UpdatePanelDisplayName(IEnvironment environment, IConfigurationNode selectedGatewayPanel)
        {
            var panelDependency = environment.DependencyManager.GetDependencyObject(selectedGatewayPanel);

            if (panelDependency != null)
            {
                // Only panels whose dependency is CNetworkPanelDependency_Panel_2_5 get their tree
                // node name updated; any other dependency type is left as it is.
                var networkPanelDependency = panelDependency as CNetworkPanelDependency_Panel_2_5;
                if (networkPanelDependency != null)
                {
                    networkPanelDependency.UpdateDisplayNameOfNode(selectedGatewayPanel, selectedGatewayPanel.LinkedTreeNode);
                }
            }
        }
    }
}
