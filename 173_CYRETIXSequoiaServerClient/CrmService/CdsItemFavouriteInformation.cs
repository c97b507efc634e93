using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.CrmService
{
    /// <summary>
    /// Data to be returned for a favourite item in response to a get CdsDeclarationFavouriteItem
    /// </summary>
    public class CdsItemFavouriteInformation
    {
        /// <summary>
        /// Acccount id of the job owner
        /// </summary>
        public Guid AccountId { get; set; }

        /// <summary>
        /// Key to Declaration.
        /// </summary>
        public string CommodityCode { get; set; }

        /// <summary>
        /// Commodity Additional Codes.
        /// </summary>
        public IList<string> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// Description of Goods.
        /// </summary>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Procedure Code.
        /// </summary>
        public string ProcedureCode { get; set; }

        /// <summary>
        /// Procedure Additional Codes.
        /// </summary>
        public IList<string> ProcedureAdditionalCodes { get; set; }

        /// <summary>
        /// Preference.
        /// </summary>
        public string Preference { get; set; }

        /// <summary>
        /// Origin Country.
        /// </summary>
        public string OriginCountry { get; set; }

        /// <summary>
        /// Country of Preferential Origin.
        /// </summary>
        public string CountryOfPreferentialOrigin { get; set; }

        /// <summary>
        /// Dispatch Country
        /// </summary>
        public string DispatchCountry { get; set; }

        /// <summary>
        /// Destination Country.
        /// </summary>
        public string DestinationCountry { get; set; }

        /// <summary>
        /// IsImport
        /// </summary>
        public bool IsImport { get; set; }

        /// <summary>
        /// IsExport
        /// </summary>
        public bool IsExport { get; set; }

    }
}
