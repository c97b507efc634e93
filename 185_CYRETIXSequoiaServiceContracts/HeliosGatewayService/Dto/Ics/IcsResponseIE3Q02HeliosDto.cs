/*
 * Models an IE3Q02 response: the responsible member state, an issue date, and three lists of
 * amendment, clarification and document requests. Each request has a reference and its own list of
 * requested-information entries with additional text. The three entry classes share one shape but
 * are distinct types, so an entry cannot move between request kinds without being copied into the
 * other class.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsResponseIE3Q02HeliosDto
    {
        public string ResponsibleMemberState { get; set; }
        /// <summary>
        /// DocumentIssueDate is not nullable, so a missing issue date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DocumentIssueDate { get; set; }
        /// <summary>
        /// All three request lists start null, so readers need a null check before iterating.
        /// </summary>
        public List<IcsResponseIE3Q02HeliosDtoAmendmentRequestHeliosDto> AmendmentRequests { get; set; }
        public List<IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto> ClarificationRequests { get; set; }
        public List<IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto> DocumentRequests { get; set; }
    }

    public class IcsResponseIE3Q02HeliosDtoAmendmentRequestHeliosDto
    {
        public string Reference { get; set; }
        public List<IcsResponseIE3Q02HeliosDtoAmendmentAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
    }

    public class IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto
    {
        public string Reference { get; set; }
        public List<IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
    }

    public class IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto
    {
        public string Reference { get; set; }
        public List<IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
    }

    /// <summary>
    /// Has the same two fields as the clarification and document entry classes that follow.
    /// </summary>
    public class IcsResponseIE3Q02HeliosDtoAmendmentAdditionalInformationHeliosDto
    {
        public string RequestedInformation { get; set; }
        public string AdditionalText { get; set; }
    }

    public class IcsResponseIE3Q02HeliosDtoClarificationAdditionalInformationHeliosDto
    {
        public string RequestedInformation { get; set; }
        public string AdditionalText { get; set; }
    }

    public class IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto
    {
        public string RequestedInformation { get; set; }
        public string AdditionalText { get; set; }
    }
}
