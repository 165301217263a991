using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Personalized menu items allowed states.
    /// </summary>
    public class PersonalizedMenuItemsAllowedState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonalizedMenuItemsAllowedState" /> class.
        /// </summary>
        /// <param name="applicableComboBoxValue">Applicable combo box name.</param>
        /// <param name="comboBoxStates">Combo box states.</param>
        /// <param name="controlEnableStates">Control states.</param>
        public PersonalizedMenuItemsAllowedState(string applicableComboBoxValue, Dictionary<string, List<string>> comboBoxStates, Dictionary<string, bool> controlEnableStates)
        {
            // Stores the caller's dictionaries as they are, without copying, so later changes to
            // them show through these properties.
            this.ComboBoxStates = comboBoxStates;
            this.ControlEnableStates = controlEnableStates;
            this.ApplicableComboBoxValue = applicableComboBoxValue;
        }

        /// <summary>
        /// Gets the applicable combo box value.
        /// </summary>
        /// <value>
        /// The applicable combo box value.
        /// </value>
        public string ApplicableComboBoxValue { get; private set; }

        /// <summary>
        /// Gets the combo box states.
        /// </summary>
        /// <value>
        /// The combo box states.
        /// </value>
        public Dictionary<string, List<string>> ComboBoxStates { get; private set; }

        /// <summary>
        /// Gets the state of the control enable.
        /// </summary>
        /// <value>
        /// The control enable states.
        /// </value>
        public Dictionary<string, bool> ControlEnableStates { get; private set; }
    }
}
