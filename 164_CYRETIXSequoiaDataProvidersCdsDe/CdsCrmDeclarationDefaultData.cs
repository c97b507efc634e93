/*
 * PetaPoco row class for Sequoia.CdsCrmDeclarationDefault that holds declaration default settings
 * linked to an AccountId. No property carries [Ignore], so each one maps to a column of the same
 * name.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsCrmDeclarationDefault")]
    [PrimaryKey("CdsCrmDeclarationDefaultId", AutoIncrement = false)]
    internal class CdsCrmDeclarationDefaultData : ICdsCrmDeclarationDefaultData
    {
        public Guid CdsCrmDeclarationDefaultId { get; set; }

        public Guid AccountId { get; set; }

        /// <summary>
        /// The optional foreign Guids in this group store NULL when they are unset.
        /// </summary>
        public Guid? CountryId { get; set; }

        public Guid? RepresentationId { get; set; }

        public Guid? NonInventoryLinkedDeclarationTypeId { get; set; }

        public Guid? InventoryLinkedOceanDeclarationTypeId { get; set; }

        public Guid? PackageTypeId { get; set; }

        public bool IsDeclarant { get; set; }

        public string DefermentNumber { get; set; }

        public bool UseDefermentOnImportDeclaration { get; set; }

        public bool UseEoriOnImportDeclaration { get; set; }

        public bool UseEoriOnExportDeclaration { get; set; }

        public bool UseInsurancePercentage { get; set; }

        /// <summary>
        /// This is nullable, so NULL is stored when no percentage is held; UseInsurancePercentage
        /// is a separate bool column.
        /// </summary>
        public decimal? InsurancePercentage { get; set; }

        public string GuaranteeReference { get; set; }

        public string GuaranteeType { get; set; }

        public string DpoAuthorisationNumber { get; set; }

        public bool NoUccGuarantee { get; set; }

        public string OtherGuaranteeReference { get; set; }

        public string CguAuthorisationNumber { get; set; }

        public bool IsPrimaryCfspDeclarant { get; set; }

        public bool UsePostponedVat { get; set; }
    }
}
