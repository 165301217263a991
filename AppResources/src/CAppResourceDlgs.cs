/*
 * Creates a dialog form by name through reflection, searching only the executing assembly.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace AppResources
{
	/// <summary>
	/// Summary description for CAppResourceDlgs.
	/// </summary>
	public class CAppResourceDlgs
	{
		
		public CAppResourceDlgs() 
		{
		}	
		/// <summary>
		/// For example, "Administration" becomes "AppResources.Administration". The name match is
		/// case-sensitive, and the class needs a public parameterless constructor.
		/// </summary>
		public static System.Windows.Forms.Form  GetDialogObject(string sFrmClassName)
		{
			System.Reflection.Assembly assemblyobject;
			assemblyobject = System.Reflection.Assembly.GetExecutingAssembly();
			string sClassName ="AppResources." + sFrmClassName;
			Object _ReturnObj = assemblyobject.CreateInstance(sClassName);
			// The result is null if no type has that name, and also if the type exists but is not
			// a `Form`.
			if(_ReturnObj == null)
			{
				return null;
			}
			else
			{
				return _ReturnObj as System.Windows.Forms.Form;
			}

		}
	}
}
