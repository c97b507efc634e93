namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A cpc code lookup interface
    /// </summary>
    public interface ICpcCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the cpc code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the series for the cpc code
        /// </summary>
        string Series { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code is available for imports
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code is available for exports
        /// </summary>
        bool IsExport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code is actively dealing with the warehouse
        /// </summary>
        bool IsWarehouse { get; set; }

        /// <summary>
        /// Gets or sets how the cpc code is allowed to be entered
        /// </summary>
        string AllowedEntryType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code is for out of warehouse
        /// </summary>
        bool IsOutOfWarehouse { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code requires an out of warehouse declaration
        /// </summary>
        bool RequiresOutOfWarehouseDeclaration { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code requries an out of warehouse country code
        /// </summary>
        bool RequiresOutOfWarehouseCountryCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code requires a preference
        /// </summary>
        bool IsPreferenceRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code will prevent taxline creation for the exit
        /// </summary>
        bool PreventTaxlineCreationForOutOfWarehouse { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code requires a sdi
        /// </summary>
        bool IsSdiRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cpc code is into warehouse
        /// </summary>
        bool IsIntoWarehouse { get; set; }
    }
}
