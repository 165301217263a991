using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.Archive
{
	/// <summary>
	/// The configurations (accounts) chosen for an export: GUID and name of each.
	/// </summary>
	public class CExportSelection
	{
		private readonly Dictionary<Guid, string> m_oCandidates = new Dictionary<Guid, string>();

		public void AddExportCandidate(Guid oGuid, string sName)
		{
			m_oCandidates[oGuid] = sName;
		}

		public void SetSelectedConfigurations(IEnumerable<Configuration> oConfigurations)
		{
			foreach (Configuration oConfiguration in oConfigurations)
			{
				AddExportCandidate(oConfiguration.Guid, oConfiguration.Name);
			}
		}

		/// <summary>The GUIDs of the chosen accounts.</summary>
		public ICollection<Guid> Candidates
		{
			get { return m_oCandidates.Keys; }
		}
	}
}
