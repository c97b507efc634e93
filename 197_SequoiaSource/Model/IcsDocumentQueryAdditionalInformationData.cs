/*
 * Internal data carrier for one additional-information entry of a document query. It holds the
 * same four strings as the clarification entry, plus a file name and an optional document id.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsDocumentQueryAdditionalInformationData : IIcsDocumentQueryAdditionalInformationData
    {
        public string RequestedInformation { get; set; }

        public string QueryAdditionalInformation { get; set; }

        public string ResponseCode { get; set; }

        public string UserAdditionalText { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Nullable, so an entry can exist without a linked document.
        /// </summary>
        public Guid? DocumentId { get; set; }
    }
}
