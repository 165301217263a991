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
		/// PD-PC, country PD-C. A field the node does not have is left out.
		/// </summary>
		public void GetCustomerDialogX400Information(IConfigurationNode oCustomerNode, SortedList oX400Information)
		{
			AddX400Field(oX400Information, CX400Tags.PD_O, oCustomerNode, "Name");
			AddX400Field(oX400Information, CX400Tags.PD_A1, oCustomerNode, "Address1");
			AddX400Field(oX400Information, CX400Tags.PD_A2, oCustomerNode, "Address2");
			AddX400Field(oX400Information, CX400Tags.PD_A3, oCustomerNode, "Address3");
			AddX400Field(oX400Information, CX400Tags.PD_A4, oCustomerNode, "City");
			AddX400Field(oX400Information, CX400Tags.PD_A5, oCustomerNode, "State");
			AddX400Field(oX400Information, CX400Tags.PD_PC, oCustomerNode, "PostalCode");
			AddX400Field(oX400Information, CX400Tags.PD_C, oCustomerNode, "Country");
		}

		private static void AddX400Field(SortedList oX400Information, string sTag, IConfigurationNode oCustomerNode, string sProperty)
		{
			var sValue = oCustomerNode.GetPropertyValue(sProperty);
			if (sValue != "NOT_FOUND")
			{
				oX400Information[sTag] = sValue;
			}
		}
	}
}
