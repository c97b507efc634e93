/*
 * Keeps an in-memory record of which user ids are waiting on a given process and key.
 * AddCorrelation records a user under the combined key. RetrieveAndRemoveCorrelation returns all
 * users for that key and then forgets them. Both methods take the same lock around the shared
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageCorrelation
{
	public class HeliosFinalSupplementaryDeclarationReportReadyCorrelationKey
	{    
		public string LocalReferenceNumber { get; set; }
	}

	public class HeliosMessageCorrelator : IHeliosMessageCorrelator
	{
		public void AddCorrelation(string processUri, string key, Guid userId)
		{
			// The process URI and key are joined with a hyphen, e.g. 'p1' and 'LRN1' give
			// 'p1-LRN1'; both methods must build the key the same way.
			var key1 = $"{processUri}-{key}";
			lock (m_SyncObject)
			{
				IList<Guid> m_CorrelationUserIds;
				if (!m_Correlations.TryGetValue(key1, out m_CorrelationUserIds))
				{
					m_CorrelationUserIds = new List<Guid>();
					m_Correlations.Add(key1, m_CorrelationUserIds);
				}
				if (!m_CorrelationUserIds.Contains(userId))
				{
					m_CorrelationUserIds.Add(userId);
				}
			}
		}

		public IList<Guid> RetrieveAndRemoveCorrelation(string processUri, string key)
		{
			var key1 = $"{processUri}-{key}";
			lock (m_SyncObject)
			{
				IList<Guid> m_CorrelationUserIds;
				if (m_Correlations.TryGetValue(key1, out m_CorrelationUserIds))
				{
					// Removing the entry under the lock means two concurrent callers cannot both
					// receive the same users; an unknown key gets a new empty list.
					m_Correlations.Remove(key1);
					return m_CorrelationUserIds;
				}
			}
			return new List<Guid>();
		}

		IDictionary<string, IList<Guid>> m_Correlations = new Dictionary<string, IList<Guid>>();
		readonly object m_SyncObject = new object();
	}
}
