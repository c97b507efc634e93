/*
 * Internal data carrier that pairs a document query reference with its additional-information
 * entries, in the same shape as the clarification query.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsDocumentQueryData : IIcsDocumentQueryData
    {
        public string Reference { get; set; }

        /// <summary>
        /// Defaults to null, so callers must assign a list before adding entries.
        /// </summary>
        public IList<IIcsDocumentQueryAdditionalInformationData> AdditionalInformation { get; set; }
    }
}
