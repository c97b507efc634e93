namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsDeclarationItemFavouriteLookup : ICdsDeclarationItemFavouriteLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public Guid AccountId { get; set; }

        public string CommodityCode { get; set; }

        public string CommodityAdditionalCodes { get; set; }

        public string GoodsDescription { get; set; }

        public string ProcedureCode { get; set; }

        public string ProcedureAdditionalCodes { get; set; }

        public string Preference { get; set; }

        public string OriginCountry { get; set; }

        public string CountryOfPreferentialOrigin { get; set; }

        public string DestinationCountry { get; set; }

        public bool IsImport { get; set; }

        public bool IsExport { get; set; }

        public string DispatchCountry { get; set; }
        
        /// <summary>
        /// Gets the full procedure code that should include the procedure code + the "Other" code and not the tariff part.
        /// e.g. C07
        /// </summary>
        public string FullProcedureCode
        {
            get
            {
                if (string.IsNullOrEmpty(ProcedureCode))
                {
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(ProcedureAdditionalCodes) || ProcedureAdditionalCodes.Length < 3)
                {
                    return ProcedureCode;
                }

                return ProcedureCode + ProcedureAdditionalCodes.Substring(0, 3);
            }
        }

        // Remove the first part of procedure additional codes since it is stored in FullProcedureCode
        // Example of invalid ProcedureAdditionalCodes code 239RW100
        public string PartialAdditionalProcedureCodes
        {
            get
            {
                if (string.IsNullOrEmpty(ProcedureAdditionalCodes) || ProcedureAdditionalCodes.Length <= 3)
                {
                    return string.Empty;
                }

                return ProcedureAdditionalCodes.Substring(4);
            }
        }
    }
}
