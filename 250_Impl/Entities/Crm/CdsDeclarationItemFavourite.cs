/*
 * Stores a reusable declaration item tied to an account through AccountIdentifier, with settable
 * code and country fields. Its one computed member, FullProcedureCode, joins the procedure code
 * with its first additional code.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CdsDeclarationItemFavourite : ICdsDeclarationItemFavourite
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier AccountIdentifier { get; set; }
        public string CommodityCode { get; set; }
        public IList<string> CommodityAdditionalCodes { get; set; }
        public string GoodsDescription { get; set; }
        public string ProcedureCode { get; set; }
        public IList<string> ProcedureAdditionalCodes { get; set; }
        public string Preference { get; set; }
        public string OriginCountry { get; set; }
        public string CountryOfPreferentialOrigin { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public bool IsImport { get; set; }
        public bool IsExport { get; set; }

        /// <summary>
        /// Read-only and recalculated on every get, so it follows later changes to ProcedureCode
        /// and ProcedureAdditionalCodes.
        /// </summary>
        public string FullProcedureCode
        {
            get 
            { 
                // A null or empty procedure code gives null, even when additional codes are
                // present.
                if (string.IsNullOrEmpty(ProcedureCode))
                {
                    return null;
                }

                if (ProcedureAdditionalCodes == null || !ProcedureAdditionalCodes.Any())
                {
                    return ProcedureCode;
                }

                // Only the first additional code is appended, with no separator: ProcedureCode
                // "4000" with codes ["000", "C07"] gives "4000000".
                return ProcedureCode + ProcedureAdditionalCodes?.FirstOrDefault();
            }
        }
    }

}
