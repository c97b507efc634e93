/*
 * Holds an amendment query's reference and its additional-information entries, which the mapper
 * fills element by element and may leave null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsAmendmentQueryData : IIcsAmendmentQueryData
    {
        public string Reference { get; set; }
        public IList<IIcsAmendmentQueryAdditionalInformationData> AdditionalInformation { get; set; }
    }
}
