using System.ComponentModel;
using System.Reflection;                        // For ConstructorInfo
using System.ComponentModel.Design.Serialization;   // For InstanceDescriptor

namespace BRATEZA.UTIL
{
	public sealed class CSpecialComboBoxItemConverter : ExpandableObjectConverter 
	{
		public override bool CanConvertTo(ITypeDescriptorContext Objcontext, System.Type ObjdestinationType)
		{
			if (ObjdestinationType == typeof(InstanceDescriptor)) 
			{
				return true;
			}
			return base.CanConvertTo(Objcontext, ObjdestinationType);
		}

		// Creates the source that will generate the wanted properties in the Properties Window
		public override object ConvertTo(ITypeDescriptorContext contextObj, System.Globalization.CultureInfo cultureObj, 
											object valueObj, System.Type destinationTypeObj) 
		{
			if (destinationTypeObj == typeof(InstanceDescriptor)) 
			{
				// Needs a public parameterless constructor on the item type; without one ci is
				// null.
				ConstructorInfo ci = valueObj.GetType().GetConstructor(System.Type.EmptyTypes);
				CSpecialComboBoxItem item = (CSpecialComboBoxItem)valueObj;
				// Returns the code from InitializeComponent
				return new InstanceDescriptor(ci, null, false);
			}
			// Any other destination type falls back to the expandable converter behaviour.
			return base.ConvertTo(contextObj, cultureObj, valueObj, destinationTypeObj);
		}
	}
}
