/*
 * Wraps one movement search result as a read-only row object for a grid to bind to. Most
 * properties hand back the wrapped entity's value unchanged, read at the moment of access. Only
 * `Type` and `ExternalReferences` reshape their data for display. The constructor stores the
 * reference it is given, so the wrapped entity must be set before any property is read.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Server.Client.CtcService;

namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement
{
	public class CtcMovementFindViewObject
	{
		/// <summary>
		/// Every property reads through this field on each access, so a row shows the entity's
		/// current values rather than a snapshot taken at construction.
		/// </summary>
		private readonly CtcMovementFindResult m_WrappedEntity;

		public string Type
		{
			get { return FormatType(m_WrappedEntity.Type); }
		}

		public string TraderReference
		{
			get { return m_WrappedEntity.TraderReference; }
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
			get { return m_WrappedEntity.StatusDateTime; }
		}

		public string GuaranteeReferenceNumber
		{
			get { return m_WrappedEntity.GuaranteeReferenceNumber; }
		}

		public decimal? GuaranteeAmount
		{
			get { return m_WrappedEntity.GuaranteeAmount; }
		}

		public string GuaranteeCurrency
		{
			get { return m_WrappedEntity.GuaranteeCurrency; }
		}

		public string Procedure
		{
			get { return m_WrappedEntity.Procedure; }
		}

		public string CustomerName
		{
			get { return m_WrappedEntity.CustomerName; }
		}

		public string ConsignorName
		{
			get { return m_WrappedEntity.ConsignorName; }
		}

		public string ConsigneeName
		{
			get { return m_WrappedEntity.ConsigneeName; }
		}

		public string TransportCountry
		{
			get { return m_WrappedEntity.TransportCountry; }
		}

		public string TransportIdentity
		{
			get { return m_WrappedEntity.TransportIdentity; }
		}

		public DateTime? TransportDateTime
		{
			get { return m_WrappedEntity.TransportDateTime; }
		}

		public decimal? TotalGrossMass
		{
			get { return m_WrappedEntity.TotalGrossMass; }
		}

		public DateTime CreatedOn
		{
			get { return m_WrappedEntity.CreatedOn; }
		}

		public string CreatedBy
		{
			get { return m_WrappedEntity.CreatedBy; }
		}

		public DateTime ModifiedOn
		{
			get { return m_WrappedEntity.ModifiedOn; }
		}

		public string ModifiedBy
		{
			get { return m_WrappedEntity.ModifiedBy; }
		}

		public DateTime? IntoTransitDateTime
		{
			get { return m_WrappedEntity.IntoTransitDateTime; }
		}

		public DateTime? WriteOffDateTime
		{
			get { return m_WrappedEntity.WriteOffDateTime; }
		}

		public string DepartureCustomsOffice
		{
			get { return m_WrappedEntity.DepartureCustomsOffice; }
		}

		public string DestinationCustomsOffice
		{
			get { return m_WrappedEntity.DestinationCustomsOffice; }
		}

		public string ExternalReferences
		{
			get
			{
				// A null list becomes an empty cell instead of reaching `Select`, which would
				// throw on a null source.
				if (m_WrappedEntity.ExternalReferences == null) return string.Empty;
				// Each reference becomes a bracketed pair and the pairs are comma-joined. For
				// example, codes A and B with references 1 and 2 give "[A: 1], [B: 2]". An empty
				// list gives an empty string.
				return string.Join(", ", m_WrappedEntity.ExternalReferences.Select(x => $"[{x.Code}: {x.Reference}]"));
			}
		}

		public CtcMovementFindViewObject(CtcMovementFindResult wrappedEntity)
		{
			m_WrappedEntity = wrappedEntity;
		}

		private string FormatType(string wrappedEntityType)
		{
			// Only an exact, case-sensitive "DepartureAndArrival" is respaced to "Departure and
			// Arrival". Any other type text passes through as it is.
			return wrappedEntityType.Equals("DepartureAndArrival") ? "Departure and Arrival" : wrappedEntityType;
		}
	}
}
