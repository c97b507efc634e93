// Written for the build: the members of StockRecordMaintenance that its CHIEF declaration path (CreateStockRecordFromDeclaration)
// calls and that no piece of the class held, written from that caller and from their CDS counterparts beside it
// (GetCdsDeclaration, IsCdsDeclarationInValidStateToCreateStockRecord, CreateStockParty(ICdsDeclarationParty)).
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal partial class StockRecordMaintenance
    {
        /// <summary>The declaration that the into-warehouse summary stands for.</summary>
        private IDeclarationHeader GetDeclaration(IIntoWarehouseSummary intoWarehouseSummary)
        {
            return GetDeclarationHeader(intoWarehouseSummary.Id);
        }

        /// <summary>A stock record is made only for a declaration that names a warehouse site.</summary>
        private static bool IsDeclarationInValidStateToCreateStockRecord(IDeclarationHeader declaration)
        {
            if (declaration == null)
            {
                Logger.Info(x => x.Message("No declaration found. Stock Record will not be created"));
                return false;
            }

            if (declaration.WarehouseSiteId.HasValue == false || declaration.WarehouseSiteId.Value.Equals(Guid.Empty))
            {
                Logger.Info(x => x.Message("Declaration [{0}] does not have a Warehouse Site specified. Stock Record will not be created", declaration.Id));
                return false;
            }

            return true;
        }

        /// <summary>The stock party of a declaration party: its CRM account when it names one, else its EORI and name.</summary>
        private IStockPartyData CreateStockParty(IDeclarationParty declarationParty)
        {
            if (declarationParty == null)
            {
                return null;
            }

            if (declarationParty.AccountId.HasValue)
            {
                var accountParty = FetchCrmAccount(declarationParty.AccountId.Value);
                if (accountParty != null)
                {
                    return accountParty;
                }
            }

            return new StockPartyData
                       {
                           Eori = declarationParty.Eori,
                           Name = (!String.IsNullOrEmpty(declarationParty.Name) && declarationParty.Name.Length > 35) ?
                                      declarationParty.Name.Substring(0, 35) : declarationParty.Name
                       };
        }
    }
}
