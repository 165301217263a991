using System.Collections;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The findings of one dependency rule's consistency check for one node.
	/// </summary>
	public class CConsistencyCheckResult
	{
		/// <summary>
		/// One finding: how it can be corrected, its kind, the correction, the message and the node it is about.
		/// </summary>
		public class CError
		{
			public AutoCorrectionType AutoCorrectionType { get; set; }
			public Result Result { get; set; }
			public AutoCorrection AutoCorrection { get; set; }
			public string Message { get; set; }
			public IConfigurationNode Node { get; set; }

			public override string ToString() => Message;
		}

		private readonly ArrayList m_oErrors = new ArrayList();

		public CConsistencyCheckResult(IConfigurationNode oNode, CBaseDependency oDependency)
		{
			Node = oNode;
			Dependency = oDependency;
		}

		public IConfigurationNode Node { get; }

		public CBaseDependency Dependency { get; }

		public ArrayList Errors => m_oErrors;

		public bool ErrorsDefined => m_oErrors.Count > 0;

		/// <summary>
		/// True when a finding is of an error kind (not a warning).
		/// </summary>
		public bool HasErrors
		{
			get
			{
				foreach (CError oError in m_oErrors)
				{
					if (oError.Result != Result.Warning && oError.Result != Result.GeneralWarning)
					{
						return true;
					}
				}
				return false;
			}
		}

		public void AddError(AutoCorrectionType eType, Result eResult, AutoCorrection eCorrection, string sMessage, IConfigurationNode oNode = null)
		{
			m_oErrors.Add(new CError { AutoCorrectionType = eType, Result = eResult, AutoCorrection = eCorrection, Message = sMessage, Node = oNode ?? Node });
		}

		public void TrimToSize()
		{
			m_oErrors.TrimToSize();
		}
	}
}
