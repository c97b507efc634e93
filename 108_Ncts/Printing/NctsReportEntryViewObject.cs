/*
 * Wraps a document's metadata so a report list can show its name and creation time, while the
 * wrapped object stays reachable through WrappedEntity.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Client.Ncts.Printing
{
	public class NctsReportEntryViewObject
	{
		private readonly IDocumentMetaData m_WrappedEntity;

		public string Name { get { return m_WrappedEntity.Name; } }
		public DateTime CreatedOn { get { return m_WrappedEntity.CreatedOn; } }

		public IDocumentMetaData WrappedEntity { get { return m_WrappedEntity; } }

		public NctsReportEntryViewObject(IDocumentMetaData documentMetaData)
		{
			m_WrappedEntity = documentMetaData;
		}
	}
}
