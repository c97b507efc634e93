/*
 * Internal property bag for an additional-information query. The serialisation mapper reads and
 * fills its issue time, member state and three lists.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsAdditionalInformationQueryData : IIcsAdditionalInformationQueryData
    {
        public Guid IcsAdditionalInformationQueryDataId { get; set; }
        public DateTime? IssueDateTime { get; set; }
        public Guid HeliosMessageLogId { get; set; }
        public string LocalReferenceNumber { get; set; }
        /// <summary>
        /// Any of the three lists may be null; the mapper writes a null list as an empty array.
        /// </summary>
        public IList<IIcsAmendmentQueryData> Amendments { get; set; }
        public IList<IIcsClarificationQueryData> Clarifications { get; set; }
        public IList<IIcsDocumentQueryData> Documents { get; set; }
        public string ResponsibleMemberState { get; set; }
    }
}
