/*
 * Data of an NCTS5 type 029 response: the full declaration, the acceptance and release dates, and
 * the control result time, code, controller and text. All three dates are nullable.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response029HeliosDto
	{
		public Ncts5DeclarationHeliosDto Declaration { get; set; }

		public DateTime? AcceptanceDate { get; set; }

		public DateTime? ReleaseDate { get; set; }

		public DateTime? ControlResultUtc { get; set; }

		public string ControlResultCode { get; set; }

		public string ControlledBy { get; set; }

		public string ControlResultText { get; set; }
	}
}
