namespace BRATEZA.Archive
{
	/// <summary>
	/// Base of the exports: writes the selected data to a file.
	/// </summary>
	public abstract class CExport
	{
		protected CResourceManger m_oResourceManager = CResourceManger.GetInstance();

		/// <summary>
		/// Exports the data into sExportFileName.
		/// </summary>
		public abstract void ExportData(string sExportFileName);

		/// <summary>
		/// A DataTable.Select expression limiting the exported rows ("" = all).
		/// </summary>
		public abstract string FilterString { set; }
	}

	/// <summary>
	/// The choice made in CChangeImportPanelName when an imported name already exists.
	/// </summary>
	public enum ChangeImportPanelNameResults
	{
		Ok,
		Skip,
		SkipAll,
		Cancel
	}

	/// <summary>
	/// The choice made in CChangeImportEnterpriseName when an imported name already exists.
	/// </summary>
	public enum ChangeImportEnterpriseNameResults
	{
		Ok,
		Skip,
		SkipAll,
		Cancel
	}
}
