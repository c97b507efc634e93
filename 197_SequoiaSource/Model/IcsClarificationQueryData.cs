/*
 * Internal data carrier that pairs a clarification query reference with its list of
 * additional-information entries, exposed through the contract interface.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsClarificationQueryData : IIcsClarificationQueryData
    {
        public string Reference { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned.
        /// </summary>
        public IList<IIcsClarificationQueryAdditionalInformationData> AdditionalInformation { get; set; }
    }
}
