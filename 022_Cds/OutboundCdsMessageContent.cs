/*
 * Mutable carrier for an outbound declaration: reference number, status, payload string,
 * submitter, submission time and a list of validation results.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class OutboundCdsMessageContent
    {
        public string LocalReferenceNumber { get; set; }

        public string DeclarationStatus { get; set; }

        public string CdsDeclarationPayload { get; set; }

        public string SubmittingBy { get; set; }

        public DateTime SubmittedOn { get; set; }

        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public IList<string> ValidationResults { get; set; }
    }
}
