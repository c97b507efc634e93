/*
 * Data of an NCTS5 type 019 notification: movement reference, notification time and text,
 * departure office, TIR holder number, and both the transit procedure holder and the guarantor as
 * parties. It has no local reference field.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response019HeliosDto
	{
		public string MovementReferenceNumber { get; set; }

		public DateTime? NotificationUtc { get; set; }

		public string NotificationText { get; set; }

		public string DepartureCustomsOffice { get; set; }

		public string TirHolderIdentificationNumber { get; set; }

		public Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }

		public Ncts5PartyHeliosDto Guarantor { get; set; }
	}
}
