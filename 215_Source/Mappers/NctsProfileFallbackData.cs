/*
 * Plain settable implementation of the profile fallback data contract, used by ToData in
 * NctsFallbackDataExtensions as the object it fills and returns.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal class NctsProfileFallbackData : INctsProfileFallbackData
    {
        public Guid NctsProfileId { get; set; }
        public string AuthorisedConsignor { get; set; }
        public Guid? NctsGuaranteeTypeId { get; set; }
        public string BusinessContinuityAuthorisationNumber { get; set; }
        public int? NextSerialNumber { get; set; }
        public int? EndSerialNumber { get; set; }
        public string GuaranteeReference { get; set; }

        public string ProfileDescription { get; set; }
    }
}
