/*
 * Mutable data holder behind the contract interface for one additional-information entry of a
 * clarification query. Every property is a plain string with no validation.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    internal class IcsClarificationQueryAdditionalInformationData : IIcsClarificationQueryAdditionalInformationData
    {
        public string RequestedInformation { get; set; }

        public string QueryAdditionalInformation { get; set; }

        /// <summary>
        /// Any string is accepted here; no set of allowed codes is enforced.
        /// </summary>
        public string ResponseCode { get; set; }

        public string UserAdditionalText { get; set; }
    }
}
