/*
 * Data of an NCTS5 type 035 recovery notification: movement reference, acceptance and notification
 * times, notification text, and the amount claimed with its currency. It also holds the departure
 * and recovery offices, the TIR holder, the transit procedure holder and the guarantor.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response035HeliosDto
	{
		public string MovementReferenceNumber { get; set; }

		public DateTime? AcceptanceDateUtc { get; set; }

		public DateTime? RecoveryNotificationUtc { get; set; }

		public string RecoveryNotification { get; set; }

		/// <summary>
		/// Nullable, and the currency is a separate string, so an amount is only meaningful
		/// together with Currency.
		/// </summary>
		public decimal? AmountClaimed { get; set; }

		public string Currency { get; set; }

		public string DepartureCustomsOffice { get; set; }

		public string DepartureRecoveryCustomsOffice { get; set; }

		public string TirHolderIdentificationNumber { get; set; }

		public Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }

		public Ncts5PartyHeliosDto Guarantor { get; set; }
	}
}
