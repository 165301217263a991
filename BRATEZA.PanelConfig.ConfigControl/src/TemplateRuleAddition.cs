/*
 * Dialog that asks whether to add to or delete the old configuration; GetValues shows it and
 * returns the selected option.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class TemplateRuleAddition : CGeneralForm
    {
        public TemplateRuleAddition(IEnvironment oEnv) :base(oEnv)
        {
            // Builds the controls; the first option starts checked, so closing without a change
            // selects adding.
            InitializeComponent();
        }
    }
}
