using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// The customer's postal address from the customer information node (the fields of its
		/// dialog: Name, Address1-3, City, State, PostalCode, Country), keyed by the X.400 tags:
		/// organisation PD-O, address lines PD-A1 to PD-A3, city PD-A4, state PD-A5, postal code
		/// PD-PC, country PD-C.
		/// </summary>
		public void GetCustomerDialogX400Information(IConfigurationNode oCustomerNode, SortedList oX400Information)
		{
			oX400Information[CX400Tags.PD_O] = oCustomerNode.GetPropertyValue("Name");
			oX400Information[CX400Tags.PD_A1] = oCustomerNode.GetPropertyValue("Address1");
			oX400Information[CX400Tags.PD_A2] = oCustomerNode.GetPropertyValue("Address2");
			oX400Information[CX400Tags.PD_A3] = oCustomerNode.GetPropertyValue("Address3");
			oX400Information[CX400Tags.PD_A4] = oCustomerNode.GetPropertyValue("City");
			oX400Information[CX400Tags.PD_A5] = oCustomerNode.GetPropertyValue("State");
			oX400Information[CX400Tags.PD_PC] = oCustomerNode.GetPropertyValue("PostalCode");
			oX400Information[CX400Tags.PD_C] = oCustomerNode.GetPropertyValue("Country");
		}
	}
}
