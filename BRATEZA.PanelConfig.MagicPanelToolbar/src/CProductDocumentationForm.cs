using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// The product documentation page: lists the documents of the environment's documentation
    /// folder (when documentation is installed) and opens the chosen one with the viewer the
    /// system has for it.
    /// </summary>
    public class CProductDocumentationForm : Form
    {
        private readonly IEnvironment m_oEnv;
        private readonly ListBox m_olst_Documents = new ListBox { Dock = DockStyle.Fill };
        private readonly Button m_obtn_Open = new Button { Text = "&Open", Dock = DockStyle.Bottom };

        public CProductDocumentationForm(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            Text = oEnv.m_sGeneralCaption;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(m_olst_Documents);
            Controls.Add(m_obtn_Open);
            if (oEnv.IsDocumentationInstalled)
            {
                foreach (string sFile in Directory.GetFiles(oEnv.DocumentationPath))
                {
                    m_olst_Documents.Items.Add(Path.GetFileName(sFile));
                }
            }

            m_obtn_Open.Click += (oSender, oArgs) => OpenSelected();
            m_olst_Documents.DoubleClick += (oSender, oArgs) => OpenSelected();
        }

        private void OpenSelected()
        {
            if (m_olst_Documents.SelectedItem != null)
            {
                Process.Start(Path.Combine(m_oEnv.DocumentationPath, (string)m_olst_Documents.SelectedItem));
            }
        }
    }
}
