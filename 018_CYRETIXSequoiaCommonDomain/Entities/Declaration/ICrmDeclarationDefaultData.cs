/*
 * Stores declaration defaults for one account, keyed by AccountId: representation, deferment,
 * declarant flags, default CPC codes, warehouse identity and site, insurance settings and a list
 * of branch references. Related entities appear only as nullable Guids.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;
    using System.Collections.Generic;

    public interface ICrmDeclarationDefaultData : ISequoiaEntity, IUniqueIdentifier
    {
        Guid AccountId { get; set; }

        Guid? DefaultCountryId { get; set; }

        Guid? RepresentationId { get; set; }

        Guid? DefermentPrefixId { get; set; }

        string DefermentNumber { get; set; }

        bool AlwaysUseDeferment { get; set; }

        /// <summary>
        /// Some flags are bool? and so may be left unset, while others, such as AlwaysUseDeferment,
        /// are plain bool.
        /// </summary>
        bool? IsPrimaryDeclarant { get; set; }

        bool UseEoriOnImportDeclarations { get; set; }

        bool UseEoriOnExportDeclarations { get; set; }

        bool CfspAuthorised { get; set; }

        bool? RequiresSupplementaryDeclarations { get; set; }

        bool? RequiresFsd { get; set; }

        string DefaultSfdCpcCode { get; set; }

        string DefaultIsdCpcCode { get; set; }

        string DefaultIswCpcCode { get; set; }

        string DefaultWarehouseIdentity { get; set; }

        string DefaultWarehouseSite { get; set; }

        /// <summary>
        /// A nullable decimal, next to the nullable AutoAddInsurancePercentage flag.
        /// </summary>
        decimal? InsurancePercentage { get; set; }

        bool? AutoAddInsurancePercentage { get; set; }

        Guid? DefaultRemovalCustomerId { get; set; }

        Guid? DefaultIsdBadgeId { get; set; }

        Guid? DefaultNonInventoryLinkedSubDivisionId { get; set; }

        Guid? DefaultInventoryLinkedOceanSubDivisionId { get; set; }

        bool IsPrimaryCfspDeclarant { get; set; }

        bool UsePostponedVat { get; set; }

        IList<ICrmBranchReference> BranchReferences { get; set; }
    }
}
