/*
 * Works out and stores UCR part numbers for out-of-warehouse declarations.
 * GetNextOutOfWarehousePartNumberToStore turns a numeric part number into the next one as a
 * zero-padded string. StoreAndReturnNextPartNumber records one part number against a declaration
 * UCR through the data provider and returns a second value in the response, which need not be the
 * same.
 */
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
        // GetProductCodes: built from CustomsWarehousingService.RequestHandlers.cs

        // GetAvailableStockItems: built from CustomsWarehousingService.ImportedRemovals.cs

        // CreateStockRemovals: built from CustomsWarehousingService.ImportedRemovals.cs

        // ProcessImportedRemovalRows: built from CustomsWarehousingService.ImportedRemovals.cs

        // ToggleImportedRemovalRowHoldStatus: built from CustomsWarehousingService.ImportedRemovals.cs

        // DeleteExternalRemovalData: built from CustomsWarehousingService.ImportedRemovals.cs

        // GetExternalRemovalData: built from CustomsWarehousingService.ExternalRemovals.cs

        // SaveExternalRemovalData: built from CustomsWarehousingService.ExternalRemovals.cs

        // GetNextDeclarationUcrPartForNonChiefStockDeclaration: built from CustomsWarehousingService.ExternalRemovals.cs

        private GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse StoreAndReturnNextPartNumber(string partNumberToStore, string partNumberToReturn, string declarationUrc)
        {
            // The stored part number and the UCR are passed as format arguments to the log
            // message.
            Logger.Debug(x => x.Message("Invoking data provider to store the next UCR part number [{0}] for out of warehouse declaration matching DUCR: {1} ", partNumberToStore, declarationUrc));
            // The value is stored before the response is built, so if the provider throws, the
            // caller gets no part number.
            m_CustomsWarehousingDataProvider.StoreNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(declarationUrc, partNumberToStore);

            // The response carries partNumberToReturn, which need not equal the value just stored.
            return new GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse
                       {
                           NextOutOfWarehouseDeclarationUcrPart = partNumberToReturn
                       };
        }

        private string GetNextOutOfWarehousePartNumberToStore(string nextCdsDeclarationPartNumber)
        {
            int nextOutOfWarehouseUcrPartNumber;
            // Input that is not an integer, such as an empty or null string, gives null instead of
            // throwing.
            if (!int.TryParse(nextCdsDeclarationPartNumber, out nextOutOfWarehouseUcrPartNumber))
            {
                return null;
            }

            // The number is increased by one and padded to at least three digits, so "007" gives
            // "008" and "41" gives "042". PadLeft never truncates, so "999" gives "1000".
            var nextOutOfWarehouseDeclarationToCreate = (nextOutOfWarehouseUcrPartNumber + 1).ToString().PadLeft(3, '0');
            return nextOutOfWarehouseDeclarationToCreate;
        }

        // GetWarehouseAuthorisationConfiguration: built from CustomsWarehousingService.ExternalRemovals.cs

        // FinaliseRemovalsAssociatedToCdsDeclaration: built from CustomsWarehousingService.CdsRemovals.cs

        // ResetCdsDeclarationRemovals: built from CustomsWarehousingService.CdsRemovals.cs
    }
}
