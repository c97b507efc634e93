namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///     The cds declaration item favourite data interface.
    /// </summary>
    public interface ICdsDeclarationItemFavouriteData
    {
        /// <summary>
        ///     Gets or sets the cds declaration item favourite id.
        /// </summary>
        Guid CdsDeclarationItemFavouriteId { get; set; }
         
        /// <summary>
        /// Gets or sets the account id.
        /// </summary>
        Guid AccountIAccountId { get; set; }

        /// <summary>
        ///     Gets or sets the commodity code.
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        ///     Gets or sets the commodity additional codes.
        /// </summary>
        IList<string> CommodityAdditionalCodes { get; set; }

        /// <summary>
        ///     Gets or sets the goods description.
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        ///     Gets or sets the procedure code.
        /// </summary>
        string ProcedureCode { get; set; }

        /// <summary>
        ///     Gets or sets the procedure additional codes.
        /// </summary>
        IList<string> ProcedureAdditionalCodes { get; set; }

        /// <summary>
        ///     Gets or sets the preference.
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        ///     Gets or sets the origin country.
        /// </summary>
        string OriginCountry { get; set; }

        /// <summary>
        ///     Gets or sets the country of preferential origin.
        /// </summary>
        string CountryOfPreferentialOrigin { get; set; }

        /// <summary>
        ///     Gets or sets the dispatch country.
        /// </summary>
        string DispatchCountry { get; set; }

        /// <summary>
        ///     Gets or sets the destination country.
        /// </summary>
        string DestinationCountry { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is import.
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is export.
        /// </summary>
        bool IsExport { get; set; }
    }
}
