/*
 * Types that Json.NET writes and reads for an additional-information query. A root object carries
 * the issue time, member state and three lists of amendment, clarification and document queries,
 * and each of those holds a reference and its additional-information entries. They have only
 * public get/set properties, which Json.NET binds by name.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.SerialisableConcreteTypes
{
    public class SerialisableIcsAdditionalInformationQuery
    {
        public DateTime? IssueDateTime { get; set; }
        /// <summary>
        /// The mapper's write path does not fill this, so it is serialised at its default value.
        /// </summary>
        public Guid HeliosMessageLogId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string ResponsibleMemberState { get; set; }
        /// <summary>
        /// The three root lists start empty, so they serialise as [] when never assigned. The
        /// nested AdditionalInformation lists have no initialiser and stay null unless set.
        /// </summary>
        public List<SerialisableIcsAmendmentQuery> Amendments { get; set; } = new List<SerialisableIcsAmendmentQuery>();
        public List<SerialisableIcsClarificationQuery> Clarifications { get; set; } = new List<SerialisableIcsClarificationQuery>();
        public List<SerialisableIcsDocumentQuery> Documents { get; set; } = new List<SerialisableIcsDocumentQuery>();
    }

    public class SerialisableIcsDocumentQuery
    {
        public string Reference { get; set; }
        public List<SerialisableIcsDocumentQueryAdditionalInformation> AdditionalInformation { get; set; }
    }

    public class SerialisableIcsDocumentQueryAdditionalInformation
    {
        public string RequestedInformation { get; set; }
        public string QueryAdditionalInformation { get; set; }
        public string ResponseCode { get; set; }
        public string UserAdditionalText { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Nullable, so a document entry with no id serialises as null.
        /// </summary>
        public Guid? DocumentId { get; set; }

    }

    public class SerialisableIcsClarificationQuery
    {
        public string Reference { get; set; }
        public List<SerialisableIcsClarificationQueryAdditionalInformation> AdditionalInformation { get; set; }
    }

    public class SerialisableIcsClarificationQueryAdditionalInformation
    {
        public string RequestedInformation { get; set; }
        public string QueryAdditionalInformation { get; set; }
        public string ResponseCode { get; set; }
        public string UserAdditionalText { get; set; }
    }

    public class SerialisableIcsAmendmentQuery
    {
        public string Reference { get; set; }
        public List<SerialisableIcsAmendmentQueryAdditionalInformation> AdditionalInformation { get; set; }
    }

    public class SerialisableIcsAmendmentQueryAdditionalInformation
    {
        public string RequestedInformation { get; set; }
        public string QueryAdditionalInformation { get; set; }
        public string ResponseCode { get; set; }
        public string UserAdditionalText { get; set; }
    }
}
