using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.NctsService.Domain.DataImplementationClasses
{
    // Written for the build: the data-provider records that the NCTS service builds itself and hands to INctsDataProvider
    // (SaveEuCustomsOffice, SaveSpecialMention); no file held them.

    /// <summary>An EU customs office record to save.</summary>
    internal class EuCustomsOfficeData : IEuCustomsOfficeData
    {
        public Guid EuCustomsOfficeId { get; set; }
        public Guid? CountryId { get; set; }
        public string CustomsOfficeReference { get; set; }
        public string MainOfficeReference { get; set; }
        public string HigherAuthorityReference { get; set; }
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        public string TelephoneNumber { get; set; }
        public string FaxNumber { get; set; }
        public string EmailAddress { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? NctsEntryDate { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public int RowVersion { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>A special mention of an NCTS declaration item to save.</summary>
    internal class NctsSpecialMentionData : INctsSpecialMentionData
    {
        public Guid SpecialMentionId { get; set; }
        public Guid NctsDeclarationItemId { get; set; }
        public Guid? CountryId { get; set; }
        public string SpecialMentionCode { get; set; }
        public string AdditionalInformation { get; set; }
        public bool? IsExportFromEc { get; set; }
    }
}
