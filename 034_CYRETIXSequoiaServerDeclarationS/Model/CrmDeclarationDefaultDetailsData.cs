/*
 * A settable data object holding an account's declaration defaults, plus an extension that builds
 * one from the domain interface. ToData copies the domain values across by property name, then
 * replaces a missing IsPrimaryDeclarant with false. Other nullable flags, such as RequiresFsd,
 * keep null when the domain has none.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.Model
{
    public class CrmDeclarationDefaultDetailsData : ICrmDeclarationDefaultDetailsData
    {
        public Guid CrmDeclarationDefaultId { get; set; }

        public Guid AccountId { get; set; }

        public Guid? DefaultCountryId { get; set; }

        public Guid? RepresentationId { get; set; }

        public Guid? DefermentPrefixId { get; set; }

        public string DefermentNumber { get; set; }

        public bool AlwaysUseDeferment { get; set; }

        /// <summary>
        /// Nullable here, but ToData never leaves it null.
        /// </summary>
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

        public decimal? InsurancePercentage { get; set; }

        public bool? AutoAddInsurancePercentage { get; set; }

        public Guid? DefaultRemovalCustomerId { get; set; }

        public Guid? DefaultIsdBadgeId { get; set; }

        public Guid? DefaultNonInventoryLinkedSubDivisionId { get; set; }

        public Guid? DefaultInventoryLinkedOceanSubDivisionId { get; set; }

        public bool IsPrimaryCfspDeclarant { get; set; }

        public bool UsePostponedVat { get; set; }
    }

    public static class DeclarationDataExtensions
    {
        public static ICrmDeclarationDefaultDetailsData ToData(this ICrmDeclarationDefaultData domain)
        {
            var data = new CrmDeclarationDefaultDetailsData();
            // InjectFrom copies the properties whose names and types match on both sides. A
            // property with no counterpart keeps its default value.
            data.InjectFrom(domain);
            // A null domain value becomes false, while true or false is kept as copied.
            if (!domain.IsPrimaryDeclarant.HasValue)
            {
                data.IsPrimaryDeclarant = false;
            }
            return data;
        }
    }
}
