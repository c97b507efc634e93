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
        // GetProductCodes: built from src/CYRETIX.Sequoia/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.RequestHandlers.cs

        // GetAvailableStockItems: built from src/Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.ImportedRemovals.cs

        // CreateStockRemovals: built from src/Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.ImportedRemovals.cs

        // ProcessImportedRemovalRows: built from src/Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.ImportedRemovals.cs

        // ToggleImportedRemovalRowHoldStatus: built from src/Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.ImportedRemovals.cs

        // DeleteExternalRemovalData: built from src/Source/java/CustomsWarehousingService/CustomsWarehousingService/CustomsWarehousingService.ImportedRemovals.cs

        // GetExternalRemovalData: built from src/Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.ExternalRemovals.cs

        // SaveExternalRemovalData: built from src/Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.ExternalRemovals.cs

        // GetNextDeclarationUcrPartForNonChiefStockDeclaration: built from src/Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.ExternalRemovals.cs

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

        // GetWarehouseAuthorisationConfiguration: built from src/Presentation/CYRETIX.Sequoia.Service/CustomsWarehousing/CustomsWarehousingService/CustomsWarehousingService.ExternalRemovals.cs

        // FinaliseRemovalsAssociatedToCdsDeclaration: built from src/CYRETIX.Sequoia.CustomsWarehousingService/CYRETIX.Sequoia.CustomsWarehousingService/CustomsWarehousingService.CdsRemovals.cs

        // ResetCdsDeclarationRemovals: built from src/CYRETIX.Sequoia.CustomsWarehousingService/CYRETIX.Sequoia.CustomsWarehousingService/CustomsWarehousingService.CdsRemovals.cs
    }
}
