using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain
{
    /// <summary>
    /// Registered through DI as a GUI event listener; IsUsable always returns true, so it applies
    /// to every project.
    /// </summary>
    [RegisterAs(typeof(IGUIEventListener))]
    internal class SerialNumberAsIdGUIEventListener : IGUIEventListener
    {
        internal const string SerialNumberText = "ID";

        /// <summary>
        /// Checks if the listener can be used on the current project. 
        /// </summary>
        /// <param name="treeNode">Current tree node</param>
        /// <param name="accountVersion">Version of the account service</param>
        /// <returns>Returns <value>true</value> if the listener is usable on this project</returns>
        public bool IsUsable(IConfigurationNode treeNode, Version accountVersion)
        {
            return true;
        }

        /// <summary>
        /// Executes after a configuration tab for a node is loaded 
        /// </summary>
        /// <param name="dialog">The current configuration dialog</param>
        /// <param name="treeNode">The current tree node of the configuration</param>
        /// <param name="accountVersion">The version of the account service</param>
        public void OnConfigurationTabLoaded(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion)
        {
            // Attaches a handler instead of relabelling now, so controls are renamed only once the
            // dialog is shown. Each call adds another subscription; repeated loads on the same
            // dialog run the handler again, which is harmless since it only sets the same text.
            dialog.Shown += OnDialogOnShown;
        }

        /// <summary>
        /// Executes when a configuration changes are applied  
        /// </summary>
        /// <param name="dialog">The current configuration dialog</param>
        /// <param name="treeNode">The current tree node of the configuration</param>
        /// <param name="accountVersion">The version of the account service</param>
        /// <param name="cancelEventArgs">Cancel event, needed to cancel the current action</param>
        public void OnConfigurationTabApply(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion, CancelEventArgs cancelEventArgs)
        {
        }

        internal void OnDialogOnShown(object sender, EventArgs args)
        {
            // A sender that is not a Form gives null, and the null checks below then leave nothing
            // to rename.
            var form = sender as Form;

            // Walks the form's control tree, bounded by the value 300, so nested group boxes and
            // labels are found wherever they sit.
            var formControls = form?.ControlsOf<Control>(300);

            // Matches exact control names; if neither exists, the loop does nothing.
            var matchingControls = formControls?.Where(a => a.Name == "m_ogrp_rr20009" || a.Name == "m_olbl_Serial") ?? Enumerable.Empty<Control>();

            foreach (var control in matchingControls)
            {
                control.Text = SerialNumberText;
            }
        }
    }
}
