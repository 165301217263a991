using System;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Import of the earlier product generation's DSF files, which the import dialogs offer for
	/// every file that is not XML/EXP. The DSF layout is not part of these sources, so such a
	/// file is reported as not readable (an Error response naming the file); nothing is stored.
	/// </summary>
	public class CImportDSF : CImport
	{
		public override global::Archive.ImportConfigurationResponse ImportData(string sFileName)
		{
			return new global::Archive.ImportConfigurationResponse
			{
				ConfigurationResult = global::Archive.ImportConfigurationResponse.ImportConfigurationResult.Error,
				ImportException = new NotSupportedException(
					CResourceManger.GetInstance().GetResourceString("R5M_IMPORT_DSF_1", "The file cannot be imported: ") + sFileName)
			};
		}
	}
}
