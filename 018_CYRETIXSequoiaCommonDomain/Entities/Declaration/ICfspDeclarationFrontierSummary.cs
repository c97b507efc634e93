namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;

    /// <summary>
    /// Represents an entity that comprises data in relation to
    /// a first supplementary declaration for a movement submitted by a CFSP authorised trader
    /// </summary>
    public interface ICfspDeclarationFrontierSummary : ISequoiaEntity, IUniqueIdentifier
    {
        Guid DeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the CFSP authorised trader
        /// </summary>
        Guid AuthorisedTraderId { get; set; }

        /// <summary>
        /// Gets or sets the date and time that import duty or vat or excise becomes chargeable
        /// </summary>
        DateTime? TaxPointDate { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the financial summary declaration or supplementary declaration
        /// on which the duties and taxes due for the movement are initially reported
        /// </summary>
        Guid? IsdDueReportedOnFsdId { get; set; }

        /// <summary>
        /// Gets or sets the count of all related ISD declarations that are
        /// accepted (i.e. not rejected  or with an ERS)
        /// </summary>
        int SupplementaryDeclarationCount { get; set; }

        /// <summary>
        /// Gets or sets the crms branch reference
        /// </summary>
        string BranchReferenceCode { get; set; }
    }
}
