using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        public GetExternalRemovalDataResponse GetExternalRemovalData(GetExternalRemovalDataRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get previously imported removal data assigned to External Removal Header ID [{0}]", request.ExternalRemovalDataHeaderIdentifier.EntityId)));


            var externalRemovalHeader = m_CustomsWarehousingDataProvider.GetExternalRemovalHeaderData(request.ExternalRemovalDataHeaderIdentifier.EntityId);
            return new GetExternalRemovalDataResponse
            {
                ExternalRemovalHeader = externalRemovalHeader != null ? ExternalRemovalHeaderDtoMapper.ToDto(externalRemovalHeader.ToDomain(m_DomainEntitiesProvider, m_LookupService)) : null,
            };
        }

        public SaveExternalRemovalDataResponse SaveExternalRemovalData(SaveExternalRemovalDataRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Processing reques to save External Removal Data for Header ID [{0}]", request.ExternalRemovalHeader.ExternalRemovalHeaderId)));
            var externalRemovalHeader = new CustomsWarehousingServiceImpl.ExternalRemovalDataImpl(m_CustomsWarehousingDataProvider, m_Credential, m_LookupService).SaveExternalRemovalData(ExternalRemovalHeaderDtoMapper.ToDomain(request.ExternalRemovalHeader, m_DomainEntitiesProvider));

            return new SaveExternalRemovalDataResponse()
                       {
                           ExternalRemovalHeader = ExternalRemovalHeaderDtoMapper.ToDto(externalRemovalHeader),
                       };
        }

        public GetNextDeclarationUcrPartForNonChiefStockDeclarationResponse GetNextDeclarationUcrPartForNonChiefStockDeclaration(GetNextDeclarationUcrPartForNonChiefStockDeclarationRequest request)
        {
            string declarationUcrOfInterest = request.DeclarationUcr;
            Logger.Debug(x => x.Message("Processing request to GetNextDeclarationUcrPartForNonChiefStockDeclaration for DUCR: [{0}]", declarationUcrOfInterest));
            var nextDeclarationUcrPart = m_CustomsWarehousingDataProvider.GetNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(declarationUcrOfInterest);
            if (!string.IsNullOrEmpty(nextDeclarationUcrPart))
            {
                // if the NextAssignableOutOfWarehousePartNumber has already been reset once then we don't have to validate it
                // by querying CdsDeclarationServiceClient

                var partNumberMetaData = GetNextPartNumber(nextDeclarationUcrPart);

                if (partNumberMetaData == null || partNumberMetaData.HasPartNumberBeenReset)
                {
                    Logger.Debug(x => x.Message("About to set the next part number for DUCR: [{0}]. Setting the next part number to 001", declarationUcrOfInterest));
                    return StoreAndReturnNextPartNumber("001", nextDeclarationUcrPart, declarationUcrOfInterest);
                }

                // we need to check with CDS what is teh latest UCR part number that has been assign to an OUT of warehouse bespoke part
                // so that we do not make the mistake of using a part number that has already been used.
                Logger.Debug(x => x.Message("Invoking GetNextDeclarationUcrPartNumber on CdsDeclarationServiceClient for DUCR : {0}", declarationUcrOfInterest));

                var cdsPartNumber = CdsDeclarationServiceClient.GetNextDeclarationUcrPartNumber(declarationUcrOfInterest);

                // if the data provider and the CdsDeclarationService agree on what the next part number is then there is no need to synchronise 
                // the part number values stored in the data provider and the CdsData.

                if (nextDeclarationUcrPart == cdsPartNumber)
                {
                    Logger.Debug(x => x.Message("Next available out of warehouse part number [{0}] and the next available CDS declaration part numbers are synchronised." +
                        "Invoking data provider to store the next out of warehouse assignable part number: [0],", partNumberMetaData.NextAssignableOutOfWarehousePartNumber));
                    return StoreAndReturnNextPartNumber(partNumberMetaData.NextAssignableOutOfWarehousePartNumber, nextDeclarationUcrPart, declarationUcrOfInterest);
                }

                Logger.Warn(x => x.Message("The next available out of warehouse declaration part number is out of sync with the latest CDS declaration part number for DUCR matching: [{0}]. About to synchronise the data", declarationUcrOfInterest));

                // if the cdsPartNumber is empty then we just set the stored data not to use the part number that has already been asigned bu the data provider.
                if (String.IsNullOrEmpty(cdsPartNumber))
                {
                    Logger.Debug(x => x.Message("No existing declaration part number found for DUCR matching: [{0}]. Setting the pt number to 001", declarationUcrOfInterest));
                    return StoreAndReturnNextPartNumber("002", "001", declarationUcrOfInterest);
                }

                // the next assignable out of warehouse part number for the matching DeclarationUCR can be out of sync between
                // the data provider and the values that exist in CDS. Check if the number has already been reset.
                var partCdsDeclarationNumberMetaData = GetNextPartNumber(cdsPartNumber);

                if (partCdsDeclarationNumberMetaData == null || partCdsDeclarationNumberMetaData.HasPartNumberBeenReset)
                {
                    Logger.Warn(x => x.Message("About to set the next part number for DUCR: [{0}]. Setting the next part number to 001", declarationUcrOfInterest));
                    return StoreAndReturnNextPartNumber("001", nextDeclarationUcrPart, declarationUcrOfInterest);
                }

                // this is the number we will use if the data provider and CDS are not in sync.
                Logger.Debug(x => x.Message("Invoking data provider to store the next UCR part number [{0}] for out of warehouse declaration matching DUCR: {1} ",
                    partCdsDeclarationNumberMetaData.NextAssignableOutOfWarehousePartNumber, declarationUcrOfInterest));

                nextDeclarationUcrPart = cdsPartNumber;
                return StoreAndReturnNextPartNumber(partCdsDeclarationNumberMetaData.NextAssignableOutOfWarehousePartNumber, nextDeclarationUcrPart, declarationUcrOfInterest);
            }

            Logger.Warn(x => x.Message("Data provider did not return a part number for Declaration UCR: [{0}]. Returning part number 001 and initialising database value to use 002 as the next part number", declarationUcrOfInterest));
            return StoreAndReturnNextPartNumber("002", "001", declarationUcrOfInterest);

        }

        public GetWarehouseAuthorisationConfigurationResponse GetWarehouseAuthorisationConfiguration(GetWarehouseAuthorisationConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get warehouse authorisation for authorisation code: [{0}]. Invoking warehouse configuration service", request.AuthorisationCode));
            var authorisation = WarehouseConfigurationServiceClient.GetAuthorisation(request.AuthorisationCode);


            Logger.Debug(x => x.Message("Retuning response which is {0}", authorisation == null ? "NULL" : "not NULL"));

            return new GetWarehouseAuthorisationConfigurationResponse
            {
                Authorisation = authorisation == null ? null : CustomsWarehouseAuthorisationDtoMapper.ToDto(authorisation)
            };
        }


    }
}
