/*
 * Data of an NCTS5 type 004 response: local and movement references, amendment submission and
 * acceptance times, departure office, TIR holder number and transit procedure holder. Both
 * timestamps are nullable, so either can be missing.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response004HeliosDto
	{
		public string LocalReferenceNumber { get; set; }

		public string MovementReferenceNumber { get; set; }

		public DateTime? AmendmentSubmittedUtc { get; set; }

		public DateTime? AmendmentAcceptedUtc { get; set; }

		public string DepartureCustomsOffice { get; set; }

		public string TirHolderIdentificationNumber { get; set; }

		public Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
	}
}
