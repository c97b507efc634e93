/*
 * Error status of a response: a top-level code, message and stack trace, plus field-level Errors
 * and metadata. It is separate from the same-named class in the Message namespace.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts
{
    internal class ResponseStatus
    {
        public string ErrorCode { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public IList<Errors> Errors { get; set; }

        public Meta Meta { get; set; }
    }
}
