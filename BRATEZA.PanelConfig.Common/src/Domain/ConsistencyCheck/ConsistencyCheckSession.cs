/*
 * Identifies one consistency check run by a random Guid fixed at construction.
 */
using System;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck
{
	public sealed class ConsistencyCheckSession
	{
		public Guid Guid { get; }

		internal ConsistencyCheckSession()
		{
			Guid = Guid.NewGuid();
		}
	}
}
