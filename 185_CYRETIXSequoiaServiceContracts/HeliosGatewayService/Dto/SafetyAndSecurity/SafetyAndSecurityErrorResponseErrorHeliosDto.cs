/*
 * One error within a safety and security error response: a code, a list of error strings, a
 * pointer and a description.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityErrorResponseErrorHeliosDto
	{
		public string ErrorCode { get; set; }

		public List<string> Errors { get; set; }

		public string ErrorPointer { get; set; }

		public string ErrorDescription { get; set; }
	}
}
