using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.User
{
    /// <summary>
    /// Address of Enterprise Site for use on documents
    /// must be a valid RENSAVIA transit point to use as a UKCMA, ETA or goods declaration etc.
    /// </summary>
    public interface IEnterpriseAddress : ISequoiaEntity, IUniqueIdentifier
    {
        bool IsActive { get; set; }
        string Description { get; set; }
        string Street1 { get; set; }
        string Street2 { get; set; }
        string Street3 { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        ICountryLookup Country { get; set; }
        string Telephone { get; set; }
        string Fax { get; set; }
        string Notes { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? CreatedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
    }
}
