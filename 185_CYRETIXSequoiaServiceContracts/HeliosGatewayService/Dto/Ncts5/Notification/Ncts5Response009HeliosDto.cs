/*
 * Data of an NCTS5 type 009 response about an invalidation: references, request and decision
 * times, the decision, whether customs started it, the reason, the departure office and the
 * transit procedure holder.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response009HeliosDto
	{
		public string LocalReferenceNumber { get; set; }

		public string MovementReferenceNumber { get; set; }

		public DateTime? InvalidationRequestUtc { get; set; }

		public DateTime? InvalidationDecisionUtc { get; set; }

		/// <summary>
		/// Nullable, so null (no decision recorded) stays distinct from false.
		/// </summary>
		public bool? InvalidationDecision { get; set; }

		public bool? InitiatedByCustoms { get; set; }

		public string Reason { get; set; }

		public string DepartureCustomsOffice { get; set; }

		public string TirHolderIdentificationNumber { get; set; }

		public Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
	}
}
