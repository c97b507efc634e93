namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// CDS Declaration Item Favourite lookup
    /// </summary>
    public interface ICdsDeclarationItemFavouriteLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Account Id
        /// </summary>
        Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the commodity code
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the commodity additional codes
        /// </summary>
        string CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// Gets or sets the goods description
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the procedure code
        /// </summary>
        string ProcedureCode { get; set; }

        /// <summary>
        /// Gets or sets the procedure additional codes
        /// </summary>
        string ProcedureAdditionalCodes { get; set; }

        /// <summary>
        /// Gets or sets the Preference
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        /// Gets or sets the origin country
        /// </summary>
        string OriginCountry { get; set; }

        /// <summary>
        /// Gets or sets the country of preferential origin
        /// </summary>
        string CountryOfPreferentialOrigin { get; set; }

        /// <summary>
        /// Gets or sets the destination country
        /// </summary>
        string DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the item is for Import
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the item is for Export
        /// </summary>
        bool IsExport { get; set; }

        /// <summary>
        /// Gets full procedure code
        /// </summary>
        string FullProcedureCode { get; }

        /// <summary>
        /// Gets partial additional procedure codes
        /// </summary>
        string PartialAdditionalProcedureCodes { get; }

        /// <summary>
        /// Gets or sets the dispatch country
        /// </summary>
        string DispatchCountry { get; set; }
    }
}
