/*
 * Holds the errors of a safety and security error response; the list is not initialised, so it can
 * be null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityErrorResponseHeliosDto
	{
		public List<SafetyAndSecurityErrorResponseErrorHeliosDto> Errors { get; set; }
	}
}
