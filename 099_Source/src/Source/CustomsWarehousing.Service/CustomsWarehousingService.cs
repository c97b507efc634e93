namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using CYRETIX.Sequoia.DataProvider.Contracts;

    using CYRETIX.Sequoia.Server.Client;

    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
    using Omu.ValueInjecter;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Sequoia.Common.Logging;
    using CYRETIX.Sequoia.Common.Query;

    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetProductCodesResponse GetProductCodes(GetProductCodesRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var productCodes = m_CustomsWarehousingDataProvider.SelectProductCodes(request.WarehouseAuthorisationDucrPart);

                return new GetProductCodesResponse { ProductCodes = productCodes.ToArray() };
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAvailableStockItemsResponse GetAvailableStockItems(GetAvailableStockItemsRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var availableStockItems = m_CustomsWarehousingDataProvider.SelectAvailableStockItems(request.WarehouseAuthorisationDucrPart);
                var mappedAvailableStockItems = availableStockItems.MapTo<AvailableStockItemData>();

                return new GetAvailableStockItemsResponse { AvailableStockItems = mappedAvailableStockItems };
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateStockRemovalsResponse CreateStockRemovals(CreateStockRemovalsRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var createStockRemovalsResponse = new CreateStockRemovalsResponse();

                foreach (var stockRemovellingGoods in request.GoodsCollection)
                {
                    var createdStockRemoval = m_CustomsWarehousingDataProvider.CreateStockRemoval(request.WarehouseAuthorisationDucrPart, request.ImportDeclarationLrn, stockRemovellingGoods.ProductCode,
                                                                                                  stockRemovellingGoods.TotalPackages, stockRemovellingGoods.GrossMass, stockRemovellingGoods.RemovalMethod);

                    createStockRemovalsResponse.SuccessfullyCreatedStockRemovalGoodsCollection.Add(new StockRemovalGoodsData
                                                                                                     {
                                                                                  CustomsWarehousingStockRemovalId = createdStockRemoval.WhToWhRemoval.Id,
                                                                                  ProductCode = createdStockRemoval.ProductCode
                                                                              });
                }

                return createStockRemovalsResponse;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public ProcessImportedRemovalRowsResponse ProcessImportedRemovalRows(ProcessImportedRemovalRowsRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var processImportedWhToWhRemovalRowsResponse = new ProcessImportedRemovalRowsResponse();

                foreach (var importedWhToWhRemovalRowData in request.ImportedWhToWhRemovalRowDataCollection)
                {
                    var processingResult = m_CustomsWarehousingDataProvider.ProcessImportedWhToWhRemovalRow(request.WarehouseAuthorisationDucrPart,
                                                                                                             importedWhToWhRemovalRowData.ImportDeclarationLrn,
                                                                                                             importedWhToWhRemovalRowData.ImportDeclarationItemNumber,
                                                                                                             importedWhToWhRemovalRowData.ProductCode,
                                                                                                             importedWhToWhRemovalRowData.TotalPackages,
                                                                                                             importedWhToWhRemovalRowData.GrossMass,
                                                                                                             importedWhToWhRemovalRowData.ProcedureCode,
                                                                                                             importedWhToWhRemovalRowData.RemovalMethod,
                                                                                                             importedWhToWhRemovalRowData.RemovalDestination);

                    if (processingResult.CreatedWhToWhRemoval != null)
                    {
                        processImportedWhToWhRemovalRowsResponse.SuccessfullyCreatedStockRemovalsCollection.Add(new StockRemovalData
                                                                                                                {
                                                                                    CustomsWarehousingStockRemovalId = processingResult.CreatedWhToWhRemoval.Id,
                                                                                    ImportDeclarationItemNumber = processingResult.WhToWhRemoval.ImportDeclaration.ItemNumber
                                                                                });
                    }
                    else
                    {
                        var failure = new ProcessStockRemovalFailureData
                                      {
                                          ImportDeclarationItemNumber = importedWhToWhRemovalRowData.ImportDeclarationItemNumber,
                                          ProcessingFailureReason = processingResult.ProcessingException.ProcessingFailureReason,
                                          ProcessingFailureExtendedDescription = processingResult.ProcessingException.ExtendedErrorDescription
                                      };

                        processImportedWhToWhRemovalRowsResponse.ProcessStockRemovalFailures.Add(failure);
                    }
                }

                return processImportedWhToWhRemovalRowsResponse;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public ToggleImportedRemovalRowHoldStatusResponse ToggleImportedRemovalRowHoldStatus(ToggleImportedRemovalRowHoldStatusRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                m_CustomsWarehousingDataProvider.ToggleImportedRemovalRowHoldStatus(request.WarehouseAuthorisationDucrPart, request.ImportDeclarationItemNumber);

                return new ToggleImportedRemovalRowHoldStatusResponse();
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteExternalRemovalDataResponse DeleteExternalRemovalData(DeleteExternalRemovalDataRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                m_CustomsWarehousingDataProvider.RemoveExternalRemovalData(request.ExternalRemovalFilePath, request.ImportDeclarationItemNumber);
                var result = new DeleteExternalRemovalDataResponse();

                return result;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetExternalRemovalDataResponse GetExternalRemovalData(GetExternalRemovalDataRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var warehouseAuthorisationDucrPart = request.WarehouseAuthorisationDucrPart;
                var mappedText = request.ExternalRemovalFilePath;

                var removals = m_CustomsWarehousingDataProvider.ExtractExternalRemovals(mappedText).MapTo<ExternalRemovalData>();

                m_CustomsWarehousingDataProvider.AssociateExternalRemovalDataWithWarehouseAuthorisation(warehouseAuthorisationDucrPart, removals);

                var result = new GetExternalRemovalDataResponse
                                 {
                                     ExternalRemovalDataCollection = removals
                                 };

                return result;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveExternalRemovalDataResponse SaveExternalRemovalData(SaveExternalRemovalDataRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                m_CustomsWarehousingDataProvider.SaveExternalRemovalData(request.ExternalRemovalData.MapTo<ProcessedExternalRemovalRowsMessage>());

                return new SaveExternalRemovalDataResponse();
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse GetNextDeclarationUcrPartForNonChiefStockDeclaration(GetNextDeclarationUcrPartForNonChiefStockDeclarationRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var declarationUrc = request.DeclarationUrc;

                var latestDeclarationForUrc =
                    LookupServiceClient.CreateFromSingletonInstance().ExecuteQuery(new GetLatestNonCancelledChiefSadDeclarationForDucr
                                                                        {DucrPart = declarationUrc});

                var nextOutOfWarehouseUrcPartNumberToUse = m_CustomsWarehousingDataProvider.SelectNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(declarationUrc);

                if (latestDeclarationForUrc == null && nextOutOfWarehouseUrcPartNumberToUse == null)
                {
                    // First case, don't have any CDS declarations that map to URC and have never created an out of stock declaration for this URC
                    const string partNumberToStore = "001";
                    var partNumberOfNextDeclaration = partNumberToStore;

                    return StoreAndReturnNextPartNumber(partNumberToStore, partNumberOfNextDeclaration, declarationUrc);
                }

                if (latestDeclarationForUrc == null)
                {
                    // Second case, don't have any CDS declarations that map to URC, but we have already created out of stock declarations for this URC
                    int outOfWarehouseUcrPartNumber;
                    if (!int.TryParse(nextOutOfWarehouseUrcPartNumberToUse, out outOfWarehouseUcrPartNumber))
                    {
                        return null;
                    }

                    var nextOutOfWarehouseDeclarationToCreate = (outOfWarehouseUcrPartNumber + 1).ToString().PadLeft(3, '0');

                    return StoreAndReturnNextPartNumber(nextOutOfWarehouseDeclarationToCreate, nextOutOfWarehouseUrcPartNumberToUse, declarationUrc);

                }

                var nextCdsDeclarationPartNumber = latestDeclarationForUrc.UniqueConsignmentReference;
                var nextOutOfWarehousePartNumberToStore = GetNextOutOfWarehousePartNumberToStore(nextCdsDeclarationPartNumber);

                if (nextOutOfWarehouseUrcPartNumberToUse == null)
                {
                    // Third case, don't have any out of warehouse declarations for this URC, but URC maps to an actual CDS declaration
                    return StoreAndReturnNextPartNumber(nextOutOfWarehousePartNumberToStore, nextCdsDeclarationPartNumber, declarationUrc);
                }
                else
                {
                    // URC maps to an actual CDS declaration, and there are already out of warehouse declarations created for this URC
                    return StoreAndReturnNextPartNumber(nextOutOfWarehousePartNumberToStore, nextOutOfWarehouseUrcPartNumberToUse, declarationUrc);
                }
            }
        }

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

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetWarehouseAuthorisationConfigurationResponse GetWarehouseAuthorisationConfiguration(GetWarehouseAuthorisationConfigurationRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var result = new GetWarehouseAuthorisationConfigurationResponse();

                var warehouseAuthorisationConfiguration = m_CustomsWarehousingDataProvider.SelectWarehouseAuthorisationConfiguration(request.WarehouseAuthorisationDucrPart);


                result.EnforceQuasalixVerification = warehouseAuthorisationConfiguration.EnforceQuasalixVerification;
                result.EnforceQuasalixPreapprovedRemovalCreationOnly = warehouseAuthorisationConfiguration.EnforceQuasalixPreapprovedRemovalCreationOnly;

                return result;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public FinaliseRemovalsAssociatedToCdsDeclarationResponse FinaliseRemovalsAssociatedToCdsDeclaration(FinaliseRemovalsAssociatedToCdsDeclarationRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var result = new FinaliseRemovalsAssociatedToCdsDeclarationResponse();

                var finalisedReferences = m_CustomsWarehousingDataProvider.FinaliseRemovalsAssociatedToCdsDeclaration(request.WarehouseAuthorisationDucrPart, request.ImportDeclarationLrn);

                result.StockReferences  = finalisedReferences;

                return result;
            }
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public ResetCdsDeclarationRemovalsResponse ResetCdsDeclarationRemovals(ResetCdsDeclarationRemovalsRequest request)
        {
            using (var operationLoggingFacade = Logger.CreateLoggingOperationFacade(request.LogRequest))
            {
                var resetCount = m_CustomsWarehousingDataProvider.ResetCdsDeclarationRemovals(request.WarehouseAuthorisationDucrPart, request.ImportDeclarationLrn);

                var result = new ResetCdsDeclarationRemovalsResponse
                                 {
                                     ResetCount = resetCount
                                 };

                return result;
            }
        }
    }
}
