/*
 * Wraps one page result from a declaration search and exposes its fields as read-only properties
 * for display. Each getter reads the wrapped result when it is called instead of holding its own
 * copy. StatusDateTime is the only property whose name differs from its source, which is the
 * result's StatusDate. The date values are nullable and are passed through unchanged, nulls
 * included.
 */
using System;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration
{
	public class IcsDeclarationFindViewObject
	{
		private readonly FindIcsDeclarationPageResult m_WrappedEntity;

		public string ReferenceUcr
		{
			get { return m_WrappedEntity.ReferenceUcr; }
		}

		public string LocalReferenceNumber
		{
			get { return m_WrappedEntity.LocalReferenceNumber; }
		}

		public string MovementReferenceNumber
		{
			get { return m_WrappedEntity.MovementReferenceNumber; }
		}

		public string Status
		{
			get { return m_WrappedEntity.Status; }
		}

		public DateTime? StatusDateTime
		{
			get { return m_WrappedEntity.StatusDate; }
		}

		public DateTime? CreatedOn
		{
			get { return m_WrappedEntity.CreatedOn; }
		}

		public string CreatedBy
		{
			get { return m_WrappedEntity.CreatedBy; }
		}

		public DateTime? ModifiedOn
		{
			get { return m_WrappedEntity.ModifiedOn; }
		}

		public string ModifiedBy
		{
			get { return m_WrappedEntity.ModifiedBy; }
		}

		public IcsDeclarationFindViewObject(FindIcsDeclarationPageResult wrappedEntity)
		{
			m_WrappedEntity = wrappedEntity;
		}
	}
}
