using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms; 
using RAMV.GlobalSettings;
using BRATEZA.UTIL; 
using BRATEZA.DataBaseManager;
using BRATEZA.ExceptionHandler;
using BRATEZA.ConfigurationSettings; 


namespace BRATEZA
{
    public partial class CCruxDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Private method to enable all the language menu items
        /// </summary>
        private void EnableLanguageMenu()
        {
            // Enabling every language item undoes the disable applied by each language click
            // handler. That disable marks which language is currently selected.
            oMIEnglish_USA.Enabled = true;
            oMIEnglish.Enabled = true;
            oMISwedish.Enabled = true;
            oMISpanish.Enabled = true;
            oMIFrench.Enabled = true;
            oMIGerman.Enabled = true;
            oMIItalian.Enabled = true;
            oMIGreek.Enabled = true;
            oMIRussian.Enabled = true;
            oMIPolish.Enabled = true;
            oMIPortuguese.Enabled = true;
            oMIRomanian.Enabled = true;
            oMICzech.Enabled = true;
            oMIDanish.Enabled = true;
            oMIDutch.Enabled = true;
            oMITurkish.Enabled = true;
            oMIHungarian.Enabled = true;

            // Danish is enabled but hidden, so it cannot be chosen from this menu. English, US
            // English, Swedish, Spanish, French, German and Italian keep whatever visibility they
            // already had.
            oMIGreek.Visible = true;
            oMIRussian.Visible = true;
            oMIPolish.Visible = true;
            oMIPortuguese.Visible = true;
            oMICzech.Visible = true;
            oMIDanish.Visible = false;
            oMIDutch.Visible = true;
            oMITurkish.Visible = true;
            oMIHungarian.Visible = true;
            oMIRomanian.Visible = true;
        }

        /// <summary>
        /// StatusList Button Click
        /// enables to choose between the different list in the main form
        /// </summary>
        private void tbLists_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The link panel is disabled while Open_Link runs, so that a second link click cannot
            // start another list switch before this one has finished.
            try
            {
                pnlLinks.Enabled = false;
                // The button's Tag holds the link identifier and must not be null. If it is,
                // ToString throws, but the finally block still enables the panel again.
                Open_Link(e.Button.Tag.ToString());
                pnlLinks.Enabled = true;
            }
            finally
            {
                // This runs even if Open_Link throws, so the link bar is never left disabled after
                // a failed switch.
                pnlLinks.Enabled = true;
            }
        }
        /// <summary>
        /// Used to remove a particular link
        /// </summary>
        private void RemoveLink_Click(object sender, System.EventArgs e)
        {
            RemoveLink();
        }

        /// <summary>
        /// Right-clicking over a link opens the remove-link menu for that button. The text is
        /// stored in m_sRemoveLinkText so that RemoveLink can find the link once the menu item is
        /// chosen.
        /// </summary>
        private void tbLists_MouseDown(object sender, MouseEventArgs e)
        {
            //[CD3K-1577]
            float iRightMost;
            foreach (ToolBarButton oTempToolBarButton in tbLists.Buttons)
            {
                float iLeftMost = oTempToolBarButton.Rectangle.Left;
                iRightMost = oTempToolBarButton.Rectangle.Left + oTempToolBarButton.Rectangle.Width;

                // Both the left and right edges are shifted one pixel to the left. A click on the
                // last pixel column of one button therefore selects that button and not the next
                // one. For a button with Left 100 and Width 50, X values from 100 to 148 match.
                // Only the X coordinate is tested, so this assumes the buttons lie in a single
                // horizontal row.
                if ((iLeftMost - 1 < e.X && e.X < iRightMost - 1) && e.Button == MouseButtons.Right)
                {
                    m_sRemoveLinkText = oTempToolBarButton.Text;
                    // The menu opens at the click's X position, just below the toolbar's bottom
                    // edge, rather than at the pointer position.
                    m_oContextRemoveLinkMenu.Show(tbLists, new Point(e.X, tbLists.Height));
                    // Only the first matching button is used.
                    break;
                }

            }


        }

        /// <summary>
        /// Each scroll event moves the link bar by at most one button, and it does so by changing
        /// button visibility rather than by offsetting the toolbar. A value of 0 scrolls back and a
        /// value of 1 scrolls forward, so the scroll bar is expected to have only these two
        /// positions.
        /// </summary>
        private void sbLinks_Scroll(object sender, ScrollEventArgs e)
        {
            ScrollBar oScroller = (ScrollBar)sender;
            int iButtonIndex = 0;
            int iTotalButtonsWidth;
            int iLinkBarWidth = tbLists.Width;
            int iTotalButtons = tbLists.Buttons.Count;

            // Scrolling back searches from the last button toward the first and shows the first
            // hidden button it finds. Because forward scrolling always hides the left-most visible
            // button, this search restores buttons in the reverse order they were hidden. If no
            // button is hidden, the loop runs down to -1 and nothing changes.
            if (oScroller.Value == 0)
            {
                iButtonIndex = iTotalButtons - 1;
                while (iButtonIndex >= 0)
                {
                    if (tbLists.Buttons[iButtonIndex].Visible == false)
                    {
                        tbLists.Buttons[iButtonIndex].Visible = true;
                        break;
                    }
                    iButtonIndex--;
                }
            }
            else if (oScroller.Value == 1)
            {
                // Only visible buttons are counted, so the total shrinks with every forward step.
                // Once what remains fits within the link bar, further forward scrolls do nothing.
                // For example, with three visible buttons 80 pixels wide and a 200 pixel bar, the
                // total is 240, so one button is hidden. The next total is 160 and stops further
                // hiding.
                iTotalButtonsWidth = 0;
                for (iButtonIndex = 0; iButtonIndex < iTotalButtons; iButtonIndex++)
                {
                    if (tbLists.Buttons[iButtonIndex].Visible == true)
                    {
                        iTotalButtonsWidth += tbLists.Buttons[iButtonIndex].Rectangle.Width;
                    }
                }
                for (iButtonIndex = 0; iButtonIndex < iTotalButtons; iButtonIndex++)
                {
                    // The width test sits inside the loop, but it does not depend on the index.
                    // Either the first visible button is hidden, or no button is hidden.
                    if (tbLists.Buttons[iButtonIndex].Visible == true && iTotalButtonsWidth > iLinkBarWidth)
                    {
                        tbLists.Buttons[iButtonIndex].Visible = false;
                        break;
                    }

                }
            }

        }
        private void oMIExportAll_Click(object sender, System.EventArgs e)
        {
           

               // The first argument selects all records rather than the current selection. The
               // second argument marks the run as a backup. Backup uses true for both.
               Export(true, false, null);
          
        }
        private void oMIExportSelection_Click(object sender, System.EventArgs e)
        {
            Export(false, false, null);
        }
        private void oMIImport_Click(object sender, System.EventArgs e)
        {
            // Import and Restore share one routine, and the flag selects restore.
            ImportRestore(false);
        }
        private void oMIBackup_Click(object sender, System.EventArgs e)
        {
            Export(true, true, null);
        }
        private void oMIRestore_Click(object sender, System.EventArgs e)
        {
            ImportRestore(true);
        }
        private void oMIRefresh_Click(object sender, System.EventArgs e)
        {
            // The links are refreshed after the list, so that the link bar matches the list just
            // reloaded.
            RefreshList(m_eLists);
            //Added For Toggle Button Panel Mode
            RefreshLinks();
        }

        /// <summary>
        /// Not in the scope  
        /// CD3K-1876 Start History Export All
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oMIHistoryExportAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Not in the scope
        /// CD3K-1878  Export button for History list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oMIHistoryExportView_Click(object sender, System.EventArgs e)
        {
        }

 //Added For starting service from Tools Menu
        private void oMIStart_Click(object sender, System.EventArgs e)
        {
            ServiceController oConfiguage;
            try
            {

                // The service is addressed by its fixed name "RPSService". The same name is used
                // by Stop and by the start-up type settings.
                oConfiguage = new ServiceController("RPSService");
                // Start sends the request and returns without waiting for the service to reach the
                // running state. If the service is missing or already running, ServiceController
                // throws, and the error is shown to the user.
                oConfiguage.Start();

            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }

        }

        private void oMIStop_Click(object sender, System.EventArgs e)
        {
            ServiceController oConfiguage;
            try
            {

                oConfiguage = new ServiceController("RPSService");
                // Stop also returns without waiting for the stopped state. A service that is not
                // running or cannot be stopped causes an exception, which is shown through the
                // error log.
                oConfiguage.Stop();

            }

            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }
        }

        private void oMIStartUp_Click(object sender, System.EventArgs e)
        {
            // The logon details are read from the service configuration, changed for display,
            // shown in the dialog, and then whatever the dialog returns is written back to the
            // service.
            SLogonDetails sLogon;
            try
            {
                //Initially set the sLogon variable to its default value
                sLogon = new SLogonDetails();
                

                ServiceType sType;
                //Create an instance of the dialog box which is to be displayed to the user
                CUnAttended oStartupDlg = new CUnAttended();
                //Retrieve the startup type of the service from the CService class
                CService.QueryServiceType("RPSService", out sType, ref sLogon);
                //Set the type of account the service is logged in as based on the service logon name
                string sLogonName = sLogon.sName;
                // Only the exact name "LocalSystem" counts as the system account. Any other logon
                // name, including another built-in account name, is treated as a specific user
                // account.
                if (sLogonName == "LocalSystem")
                {
                    oStartupDlg.TypeOfAccount = AccountType.SystemAccount;
                }
                else
                {
                    oStartupDlg.TypeOfAccount = AccountType.ThisAccount;
                }
                //Parse the service logon name on '\' to split the username and domainname of
                //the account the service is logged in as
                string[] sLogonArr = sLogonName.Split('\\');
                if (sLogonArr.Length == 2)
                {
                    sLogon.sName = sLogonArr[1];
                    sLogon.sDomain = sLogonArr[0];
                }
                else
                {
                    sLogon.sName = sLogonArr[0];
                }

                //Show a masked password for a specific account
                if (oStartupDlg.TypeOfAccount == AccountType.ThisAccount)
                {
                    // The real password is not read from the service here, so a fixed placeholder
                    // is shown for user accounts to show that a password exists. The system
                    // account gets no placeholder.
                    sLogon.sPassword = "*****";
                }

                oStartupDlg.LogonDetails = sLogon;
                oStartupDlg.Startup = sType;
                // Nothing is changed unless the user confirms with OK.
                if (oStartupDlg.DisplayDialog() == DialogResult.OK)
                {
                    // A false return is reported with a message box. Exceptions thrown during the
                    // query, the dialog or the change are shown through the error log instead.
                    if (!CService.ChangeServiceType("RPSService", oStartupDlg.Startup, oStartupDlg.TypeOfAccount, oStartupDlg.LogonDetails))
                        CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_CRUX_34", "Not able to set the service start up type."), m_oResourceManger.GetResourceString("R5M_COMMON_10", "RAMV"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }

        }

 //For Language Support in the Configuration Menu
        private void oMIEnglish_Click(object sender, System.EventArgs e)
        {
           
                // Each language handler follows the same order: busy status, apply the language,
                // disable the chosen item, then normal status. Disabling the chosen item stops the
                // current language from being selected again.
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.English);
                oMIEnglish.Enabled = false;
                this.SetNormalStatus();
           
        }
        private void oMISpanish_Click(object sender, System.EventArgs e)
        {
         
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Spanish);
                oMISpanish.Enabled = false;
                this.SetNormalStatus();
           
        }
        private void oMISwedish_Click(object sender, System.EventArgs e)
        {
      
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Swedish);
                oMISwedish.Enabled = false;
                this.SetNormalStatus();
              

        }
        private void oMIRomanian_Click(object sender, System.EventArgs e)
        {

            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.Romanian);
            oMIRomanian.Enabled = false;
            this.SetNormalStatus();


        }

        private void oMIFrench_Click(object sender, System.EventArgs e)
        {
            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.French);
            oMIFrench.Enabled = false;
            this.SetNormalStatus();
        }

        private void oMIGerman_Click(object sender, System.EventArgs e)
        {
            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.German);
            oMIGerman.Enabled = false;
            this.SetNormalStatus();
        }

        private void oMIEnableUnAttended_Click(object sender, EventArgs e)
        {
            // Enabling unattended mode passes 1 and disabling passes 2. These values are the codes
            // that SetUnAttendedStatus expects.
            this.SetUnAttendedStatus(1);
        }
        private void oMIDisableUnattended_Click(object sender, EventArgs e)
        {
            this.SetUnAttendedStatus(2);
        }

        private void oMIItalian_Click(object sender, System.EventArgs e)
        {
            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.Italian);
            oMIItalian.Enabled = false;
            this.SetNormalStatus();
        }
        /// <summary>
        /// Mouse Move event for Backup MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIBackup_Select(object sender, EventArgs e)
        {
            // Selecting a menu item points F1 help at a topic for that item by changing the help
            // keyword on the whole form. The keyword stays in place until another item is
            // selected.
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            // If the resource key has no entry, an empty default is passed, so the keyword becomes
            // empty.
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_79", ""));
        }
        /// <summary>
        /// Mouse Move event for Restore Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIRestore_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_80", ""));
        }
        /// <summary>
        /// Mouse Move event for Import Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIImport_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_81", ""));
        }
        /// <summary>
        /// Mouse Move event for Export Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIExport_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_2", ""));
        }
        /// <summary>
        /// Mouse Move event for System Notes Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMISystemNote_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_29", ""));
        }
        /// <summary>
        /// Mouse Move event for Print Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIPrint_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_73", ""));
        }
        /// <summary>
        /// Mouse Move event for Logout Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMILogout_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_82", ""));
        }
        /// <summary>
        /// Mouse Move event for Exit Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIExit_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_83", ""));
        }
        /// <summary>
        /// Mouse Move event for System Note Report Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMISystemNoteReport_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_84", ""));
        }
        /// <summary>
        /// Mouse Move event for Account Notes Report Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIAccountNoteReport_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_85", ""));
        }
        /// <summary>
        /// Mouse Move event for Panel Reports Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIPanelReport_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_86", ""));
        }
        /// <summary>
        /// Mouse Move event for Change Password Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIChangePassword_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_25", ""));
        }
        /// <summary>
        /// Mouse Move event for Configurations Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMISystemConfig_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_4", ""));
        }

        /// <summary>
        /// Mouse Move event for Start MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIStart_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            // Start, Stop, Startup, Enable Unattended and Disable Unattended all share the same
            // help topic key.
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_87", ""));
        }
        /// <summary>
        /// Mouse Move event for Stop MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIStop_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_87", ""));
        }
        /// <summary>
        /// Mouse Move event for Startup MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIStartUp__Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_87", ""));
        }
        /// <summary>
        /// Mouse Move event for English MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIEnglish_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            // All language items share one help topic key.
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for Spanish MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMISpanish_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for Swedish MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMISwedish_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for French MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIFrench_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for Romanian MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIRomanian_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for German MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIGerman_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for Italian MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIItalian_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_88", ""));
        }
        /// <summary>
        /// Mouse Move event for New Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMINew_Select(object sender, EventArgs e)
        {
            // Lists not named in the switch leave the key empty. In that case an empty key is
            // looked up and an empty keyword is set.
            String sResStr = "";
            switch (m_eLists)
            {
                case Lists.PanelAccountList:
                    sResStr = "R5M_HELP_22";
                    break;
                case Lists.TemplateAccountList:
                    sResStr = "R5M_HELP_30";
                    break;
                case Lists.OperatorList:
                    sResStr = "R5M_HELP_18";
                    break;
                case Lists.TimeWindowList:
                    sResStr = "R5M_HELP_68";
                    break;
            }
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResStr, ""));
        }
        /// <summary>
        /// Mouse Move event for View MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIView_Select(object sender, EventArgs e)
        {
            String sResStr = "";
            switch (m_eLists)
            {
                case Lists.PanelAccountList:
                    sResStr = "R5M_HELP_23";
                    break;
                case Lists.TemplateAccountList:
                    sResStr = "R5M_HELP_31";
                    break;
                case Lists.OperatorList:
                    sResStr = "R5M_HELP_19";
                    break;
                case Lists.TimeWindowList:
                    sResStr = "R5M_HELP_69";
                    break;
                case Lists.HistoryList:
                    sResStr = "R5M_HELP_91";
                    break;
                case Lists.ActivityList:
                    sResStr = "R5M_HELP_92";
                    break;
            }
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResStr, ""));
        }
        /// <summary>
        /// Mouse Move event for OPen Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIOpen_Select(object sender, EventArgs e)
        {
            String sResStr = "";
            // Only the panel and template account lists have an Open help topic. Every other list
            // gets an empty key.
            if ((m_eLists == Lists.PanelAccountList) || (m_eLists == Lists.TemplateAccountList))
            {
                sResStr = "R5M_HELP_89";
            }
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResStr, ""));
        }
        /// <summary>
        /// Mouse Move event for Delete Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIDelete_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            // The navigator is set even when no list is current. In that case the keyword from the
            // previous selection stays in effect.
            if (oCurrentList != null)
            {
                // The delete topic comes from the current list object itself rather than from a
                // resource key, so each list supplies its own topic.
                CGlobalSettings.RAMVHelp.SetHelpKeyword(this, oCurrentList.DeleteHelpString);
            }
        }
        /// <summary>
        /// Mouse Move event for Delete View Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIDeleteView_Select(object sender, EventArgs e)
        {
            String sResStr = "";
            // Only the history list has a topic for deleting a view. The else branch sets the same
            // empty key that the variable already holds.
            if (m_eLists == Lists.HistoryList)
            {
                sResStr = "R5M_HELP_93";
            }
            else
            {
                sResStr = "";
            }
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResStr, ""));
        }
        /// <summary>
        /// Mouse Move event for Locate Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMILocate_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_59", ""));
        }
        /// <summary>
        /// Mouse Move event for Filter Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIFilter_Select(object sender, EventArgs e)
        {
            String sResStr = "";
            // The history list uses its own filter topic, and every other list shares one filter
            // topic.
            if (m_eLists == Lists.HistoryList)
            {
                sResStr = "R5M_HELP_16";
            }
            else
            {
                sResStr = "R5M_HELP_67";
            }
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResStr, ""));
        }
        /// <summary>
        /// Mouse Move event for EnterpriseSolutions MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIEnterpriseSoln_Select(object sender, EventArgs e)
        {
            // This item uses a separate help object pointed at EntSoln.chm in the Help folder
            // under the application folder. The path is set again on every selection.
            CGlobalSettings.ESolnHelp.HelpNamespace = CGlobalSettings.GetFolderValue(FolderType.Application) + "\\Help\\EntSoln.chm";
            CGlobalSettings.ESolnHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            // An empty keyword is set, so no specific topic is requested.
            CGlobalSettings.ESolnHelp.SetHelpKeyword(this, "");
        }
        /// <summary>
        /// Mouse Move event for Link Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIMakeLink_Select(object sender, EventArgs e)
        {
            String sResStr = "";
            // Only the panel account list has a help topic for making a link.
            if (m_eLists == Lists.PanelAccountList)
            {
                sResStr = "R5M_HELP_90";
            }
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString(sResStr, ""));
        }
        /// <summary>
        /// Mouse Move event for Enable Unattended Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIEnableUnAttended_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_87", ""));
        }
        /// <summary>
        /// Mouse Move event for Disable Unattended Menu Item
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIDisableUnattended_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_87", ""));
        }
        /// <summary>
        /// Mouse Move event for Devices MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIPanels_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_10", ""));
        }
        /// <summary>
        /// Mouse Move event for History MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIHistory_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_13", ""));
        }
        /// <summary>
        /// Mouse Move event for Operators MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIOperators_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_12", ""));
        }
        /// <summary>
        /// Mouse Move event for Templates MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMITemplates_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_11", ""));
        }
        /// <summary>
        /// Mouse Move event for Activities MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIActivities_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_14", ""));
        }
        /// <summary>
        /// Mouse Move event for Windows MenuItem
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIWindows_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_60", ""));
        }

        /// <summary>
        /// Mouse Move event for Remote Programmer Help
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIRemoteProgrammerHelp_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_96", ""));
        }
        /// <summary>
        /// Mouse Move event for Remote Programmer About
        /// shows the appropriate link to HELP document for the user
        /// Added for Help Support
        /// </summary>
        private void oMIAboutRemoteProgrammer_Select(object sender, EventArgs e)
        {
            CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
            CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_96", ""));
        }
        private void oMIPolish_Click(object sender, EventArgs e)
        {
         
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Polish);
                oMIPolish.Enabled = false;
                this.SetNormalStatus();
          
        }
        private void oMIPortuguese_Click(object sender, EventArgs e)
        {
      
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Portuguese);
                oMIPortuguese.Enabled = false;
                this.SetNormalStatus();
         
           
        }
        private void oMIRussian_Click(object sender, EventArgs e)
        {
          
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Russian);
                oMIRussian.Enabled = false;
                this.SetNormalStatus();
            

        }
        private void oMITurkish_Click(object sender, EventArgs e)
        {
  
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Turkish);
                oMITurkish.Enabled = false;
                this.SetNormalStatus();
        
        }
        private void oMICzech_Click(object sender, EventArgs e)
        {
         
                this.SetBusyStatus();
                this.SetLanguageParameters(Languages.Czech);
                oMICzech.Enabled = false;
                this.SetNormalStatus();
             
        }
        private void oMIDanish_Click(object sender, EventArgs e)
        {

            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.Danish);
            oMIDanish.Enabled = false;
            this.SetNormalStatus();

        }
        private void oMIGreek_Click(object sender, EventArgs e)
        {
            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.Greek);
            oMIGreek.Enabled = false;
            this.SetNormalStatus();
        }
        private void oMIHungarian_Click(object sender, EventArgs e)
        {
         
            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.Hungarian);
            oMIHungarian.Enabled = false;
            this.SetNormalStatus();

        }
        private void oMIDutch_Click(object sender, EventArgs e)
        {
           
            this.SetBusyStatus();
            this.SetLanguageParameters(Languages.Dutch);
            oMIDutch.Enabled = false;
            this.SetNormalStatus();
           
        }

        private void dgList_KeyDown(object sender, KeyEventArgs e)
        {
            //CD3K-1596
            if (e.Control == true)
            {
                // The flag is set when the Control modifier is pressed, but this handler never
                // clears it.
                m_bIsControlDown = true;
            }
        }
        private void oMIClassicViewConfig_Click(object sender, EventArgs e)
        {
            #region Toggle button     
            // This starting value is always replaced in one of the two branches below.
            int iValue = (int)UIMode.ExpressUI;

            // The menu check, the toolbar toggle button and m_bClassicUI are kept in step. The new
            // state is the opposite of the menu item's current check.
            if (!oMIClassicViewConfig.Checked)
            {
                oMIClassicViewConfig.Checked = true;
                m_oTBBClassicUI.Checked = true;
                iValue = (int)UIMode.ClassicUI;
               m_bClassicUI = true;
            }

            else
            {
                oMIClassicViewConfig.Checked = false;
                m_oTBBClassicUI.Checked = false;
                iValue = (int)UIMode.ExpressUI;
                m_bClassicUI = false;
            }

            // The mode is stored as its integer value in the UIMode key of the Installation
            // section. For example, it is written as the text form of (int)UIMode.ClassicUI.
            m_oIni.IniWriteValue("Installation", "UIMode", iValue + "");
            #endregion
        }

    }
}
