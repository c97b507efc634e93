/*
 * Plain data shapes for additional information sent through Helios. A submission names its
 * submitter and carries an array of per-reference responses. Each response holds separate arrays
 * of amendment, document and clarification entries, and each entry pairs a response code with free
 * text.
 */
using System.ComponentModel.DataAnnotations;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Mpe.Ics.Helios_Contracts
{
    public class HeliosAdditionalInformation
    {
        /// <summary>
        /// One entry per reference, and each entry keeps its amendment, document and clarification
        /// answers apart.
        /// </summary>
        public HeliosIcsAdditionalInformationResponse[] AdditionalInformation { get; set; }
        
        public string SubmittedBy { get; set; }
    }

    public class HeliosIcsAdditionalInformationResponse
    {
        public string Reference { get; set; }
        
        public HeliosAmendmentAdditionalInformation[] Amendments { get; set; }

        /// <summary>
        /// Document entries differ from amendment and clarification entries only by the added
        /// FileName.
        /// </summary>
        public HeliosDocumentAdditionalInformation[] Documents { get; set; }

        public HeliosClarificationAdditionalInformation[] Clarifications { get; set; }
    }

    public class HeliosAmendmentAdditionalInformation
    {
        public string ResponseCode { get; set; }

        public string AdditionalText { get; set; }
    }

    public class HeliosDocumentAdditionalInformation
    {
        public string ResponseCode { get; set; }

        public string FileName { get; set; }

        public string AdditionalText { get; set; }
    }

    public class HeliosClarificationAdditionalInformation
    {
        public string ResponseCode { get; set; }

        public string AdditionalText { get; set; }
    }
}
