/*
 * Text box for a floating-point number in the current UI culture. It filters keystrokes to digits,
 * backspace and a single decimal separator. SaveValue returns the content as an invariant-culture
 * string. A neutral culture is swapped for a specific one at construction, and its NumberFormat is
 * used both for key filtering and for parsing. The base context menu is replaced by a new empty
 * one.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class FloatTextbox : TextBoxExtended
    {
        private string m_sValue;
        private CultureInfo m_oCulture;

        private System.ComponentModel.IContainer components;

        public string SaveValue
        {
            get
            {
                NumberStyles numberStyles;
                float fValue;
                numberStyles = NumberStyles.Float;
                // If parsing fails, fValue is 0, so empty or unparsable text is saved as "0".
                // Under a culture with a comma separator, "3,5" is saved as "3.5".
                float.TryParse(Text, numberStyles, m_oCulture.NumberFormat, out fValue);
                return fValue.ToString(CultureInfo.InvariantCulture);
            }
            set
            {
                m_sValue = value;
            }
        }

        public override ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
        }

        public FloatTextbox()
        {
            base.ContextMenu = new ContextMenu();
            m_sValue = string.Empty;
            KeyPress += new KeyPressEventHandler(FloatTextbox_KeyPress);
            InitializeComponent();
            // The culture is captured once, so a later change of CurrentUICulture does not affect
            // an existing instance.
            m_oCulture = CultureInfo.CurrentUICulture;
            if ( m_oCulture.IsNeutralCulture)
            {
                // CreateSpecificCulture maps a neutral name such as "fr" to a specific culture
                // such as fr-FR, whose NumberFormat is then used.
                m_oCulture = CultureInfo.CreateSpecificCulture(m_oCulture.Name);
            }
        }

        public FloatTextbox(IContainer container)
        {
            // The container owns the control from here on and disposes it when the container
            // itself is disposed.
            container.Add(this);
            base.ContextMenu = new ContextMenu();
            m_sValue = string.Empty;
            KeyPress += new KeyPressEventHandler(FloatTextbox_KeyPress);
            InitializeComponent();
            m_oCulture = CultureInfo.CurrentUICulture;
            if (m_oCulture.IsNeutralCulture)
            {
                m_oCulture = CultureInfo.CreateSpecificCulture(m_oCulture.Name);
            }
        }

		private void FloatTextbox_KeyPress(object sender, KeyPressEventArgs e)
		{
		    // Only the first character of the separator is compared with the typed key.
		    var decimalSeparatorLocalised =
		        m_oCulture.NumberFormat.NumberDecimalSeparator
		            .ToCharArray()[0];

            // only one seperator is allowed
			if(e.KeyChar == decimalSeparatorLocalised && Text.Contains(decimalSeparatorLocalised.ToString()))
			{
				e.Handled = true;
			}

            // only numbers, backspace and seperators are allowed
			if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == 0x8 || e.KeyChar == decimalSeparatorLocalised))
			{
				// 0x8 is backspace. The two checks are independent, and either one rejects the key
				// by marking it handled. Char.IsNumber also accepts numeric characters outside
				// 0–9, such as '²'.
				e.Handled = true;
			}
		}

        protected override void
        Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is only disposed on the managed
            // (disposing) path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
