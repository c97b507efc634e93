namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds all declaration default data interface.
    /// </summary>
    public interface ICdsCrmDeclarationDefaultData
    {
        /// <summary>
        ///     Gets or sets the cds crm declaration default id.
        /// </summary>
        Guid CdsCrmDeclarationDefaultId { get; set; }

        /// <summary>
        ///     Gets or sets the account id.
        /// </summary>
        Guid AccountId { get; set; }

        /// <summary>
        ///     Gets or sets the country id.
        /// </summary>
        Guid? CountryId { get; set; }

        /// <summary>
        ///     Gets or sets the representation id.
        /// </summary>
        Guid? RepresentationId { get; set; }

        /// <summary>
        ///     Gets or sets the non inventory linked declaration type id.
        /// </summary>
        Guid? NonInventoryLinkedDeclarationTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the inventory linked ocean declaration type id.
        /// </summary>
        Guid? InventoryLinkedOceanDeclarationTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the package type id.
        /// </summary>
        Guid? PackageTypeId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is declarant.
        /// </summary>
        bool IsDeclarant { get; set; }

        /// <summary>
        ///     Gets or sets the deferment number.
        /// </summary>
        string DefermentNumber { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether use deferment on import declaration.
        /// </summary>
        bool UseDefermentOnImportDeclaration { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether use eori on import declaration.
        /// </summary>
        bool UseEoriOnImportDeclaration { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether use eori on export declaration.
        /// </summary>
        bool UseEoriOnExportDeclaration { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether use insurance percentage.
        /// </summary>
        bool UseInsurancePercentage { get; set; }

        /// <summary>
        ///     Gets or sets the insurance percentage.
        /// </summary>
        decimal? InsurancePercentage { get; set; }

        /// <summary>
        ///     Gets or sets the guarantee reference.
        /// </summary>
        string GuaranteeReference { get; set; }

        /// <summary>
        ///     Gets or sets the guarantee type.
        /// </summary>
        string GuaranteeType { get; set; }

        /// <summary>
        ///     Gets or sets the dpo authorisation number.
        /// </summary>
        string DpoAuthorisationNumber { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether no ucc guarantee.
        /// </summary>
        bool NoUccGuarantee { get; set; }

        /// <summary>
        ///     Gets or sets the other guarantee reference.
        /// </summary>
        string OtherGuaranteeReference { get; set; }

        /// <summary>
        ///     Gets or sets the cgu authorisation number.
        /// </summary>
        string CguAuthorisationNumber { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether use postponed vat.
        /// </summary>
        bool UsePostponedVat { get; set; }
    }
}
