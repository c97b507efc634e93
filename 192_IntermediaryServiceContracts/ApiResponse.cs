/*
 * Pairs a string return value with a list of error messages for an API reply.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Contracts
{
	public class ApiResponse
	{
		public string ReturnValue { get; set; }

		public List<string> Errors { get; set; }

		public ApiResponse()
		{
			// Errors starts as an empty list, so callers can add to it without a null check.
			Errors = new List<string>();
		}
	}
}
