/*
 * Holds one account's declaration defaults as plain data. It covers country, representation and
 * deferment details, declarant, EORI and CFSP flags, three default CPC codes, warehouse identity
 * and site, insurance settings, and default ids for a removal customer, a badge and sub-divisions.
 * It also holds a list of branch references, which is the only member the constructor initialises.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class CrmDeclarationDefaultData : ICrmDeclarationDefaultData
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid AccountId { get; set; }
        /// <summary>
        /// The nullable Guids and bools in this class can hold null as a state separate from any
        /// value. The non-nullable bools, such as AlwaysUseDeferment, start as false instead.
        /// </summary>
        public Guid? DefaultCountryId { get; set; }
        public Guid? RepresentationId { get; set; }
        public Guid? DefermentPrefixId { get; set; }
        public string DefermentNumber { get; set; }
        public bool AlwaysUseDeferment { get; set; }
        public bool? IsPrimaryDeclarant { get; set; }
        public bool UseEoriOnImportDeclarations { get; set; }
        public bool UseEoriOnExportDeclarations { get; set; }
        public bool CfspAuthorised { get; set; }
        public bool? RequiresSupplementaryDeclarations { get; set; }
        public bool? RequiresFsd { get; set; }
        public string DefaultSfdCpcCode { get; set; }
        public string DefaultIsdCpcCode { get; set; }
        public string DefaultIswCpcCode { get; set; }
        public string DefaultWarehouseIdentity { get; set; }
        public string DefaultWarehouseSite { get; set; }
        /// <summary>
        /// Stored as given, with no range check. Nothing in this class applies the percentage, even
        /// when AutoAddInsurancePercentage is true.
        /// </summary>
        public decimal? InsurancePercentage { get; set; }
        public bool? AutoAddInsurancePercentage { get; set; }
        public Guid? DefaultRemovalCustomerId { get; set; }
        public Guid? DefaultIsdBadgeId { get; set; }
        public Guid? DefaultNonInventoryLinkedSubDivisionId { get; set; }
        public Guid? DefaultInventoryLinkedOceanSubDivisionId { get; set; }
        public bool IsPrimaryCfspDeclarant { get; set; }
        public bool UsePostponedVat { get; set; }
        public IList<ICrmBranchReference> BranchReferences { get; set; }

        /// <summary>
        /// Creates an empty branch reference list, so callers can add to it straight away without a
        /// null check. The other reference-typed members stay null.
        /// </summary>
        public CrmDeclarationDefaultData()
        {
            BranchReferences = new List<ICrmBranchReference>();
        }
    }
}
