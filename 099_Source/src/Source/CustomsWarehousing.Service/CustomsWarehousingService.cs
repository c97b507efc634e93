namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using CYRETIX.Sequoia.DataProvider.Contracts;

    using CYRETIX.Sequoia.Server.Client;

    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
    using Omu.ValueInjecter;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Sequoia.Common.Query;

    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        // GetProductCodes: built from CYRETIX.Sequoia/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.cs

        // GetAvailableStockItems: built from Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.cs

        // CreateStockRemovals: built from Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.cs

        // ProcessImportedRemovalRows: built from Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.cs

        // ToggleImportedRemovalRowHoldStatus: built from Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.cs

        // DeleteExternalRemovalData: built from Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.cs

        // GetExternalRemovalData: built from Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.cs

        // SaveExternalRemovalData: built from Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.cs

        // GetNextDeclarationUcrPartForNonChiefStockDeclaration: built from Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.cs

        private GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse StoreAndReturnNextPartNumber(string partNumberToStore, string partNumberToReturn, string declarationUrc)
        {
            Logger.Debug(x => x.Message("Invoking data provider to store the next UCR part number [{0}] for out of warehouse declaration matching DUCR: {1} ", partNumberToStore, declarationUrc));
            m_CustomsWarehousingDataProvider.StoreNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(declarationUrc, partNumberToStore);

            return new GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse
                       {
                           NextOutOfWarehouseDeclarationUcrPart = partNumberToReturn
                       };
        }

        private string GetNextOutOfWarehousePartNumberToStore(string nextCdsDeclarationPartNumber)
        {
            int nextOutOfWarehouseUcrPartNumber;
            if (!int.TryParse(nextCdsDeclarationPartNumber, out nextOutOfWarehouseUcrPartNumber))
            {
                return null;
            }

            var nextOutOfWarehouseDeclarationToCreate = (nextOutOfWarehouseUcrPartNumber + 1).ToString().PadLeft(3, '0');
            return nextOutOfWarehouseDeclarationToCreate;
        }

        // GetWarehouseAuthorisationConfiguration: built from Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.cs

        // FinaliseRemovalsAssociatedToCdsDeclaration: built from CYRETIX.Sequoia.CustomsWarehousingService/CYRETIX.Sequoia.CustomsWarehousingService/CustomsWarehousingService.cs

        // ResetCdsDeclarationRemovals: built from CYRETIX.Sequoia.CustomsWarehousingService/CYRETIX.Sequoia.CustomsWarehousingService/CustomsWarehousingService.cs
    }
}
