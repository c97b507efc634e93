/*
 * Data of an NCTS5 type 022 amendment notification: movement reference and time, departure office,
 * TIR holder, transit procedure holder and a list of functional errors.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response022HeliosDto
	{
		public string MovementReferenceNumber { get; set; }

		public DateTime? AmendmentNotificationUtc { get; set; }

		public string DepartureCustomsOffice { get; set; }

		public string TirHolderIdentificationNumber { get; set; }

		public Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }

		/// <summary>
		/// Not initialised here, so it can be null as well as empty.
		/// </summary>
		public List<Ncts5FunctionalErrorHeliosDto> FunctionalErrors { get; set; }
	}
}
