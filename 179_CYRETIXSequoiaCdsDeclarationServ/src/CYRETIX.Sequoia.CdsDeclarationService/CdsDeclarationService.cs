using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.ConsolidationEntities;
using CYRETIX.Sequoia.Common.Domain.Entities.ConsolidationEntities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.ConsolidationEntities.Core;
using CYRETIX.Sequoia.Common.Domain.Entities.Core;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Requests;
using CYRETIX.Sequoia.Service.Auditing.Contracts;
using CYRETIX.Sequoia.Service.Contracts.AccountService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CompanyService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CompanyStructureService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Internal;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Infrastucture;
using CYRETIX.Sequoia.Service.Utility;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Common.ExceptionManagement;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetMaximumNumberOfItemsAllowedResponse GetMaximumNumberOfDeclarationItemsAllowed(GetMaximumNumberOfItemsAllowedRequest request)
        {
            return new GetMaximumNumberOfItemsAllowedResponse
            {
                MaximumNumberOfItemsAllowed = CdsDeclarationServiceUtility.GetMaximumNumberOfItemsAllowedByTariffCode(request.TariffCode, false)
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationStateResponse GetCdsDeclarationState(GetCdsDeclarationStateRequest request)
        {
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(request.DeclarationIdentifier.ToDomain());

            return new GetCdsDeclarationStateResponse
            {
                DeclarationState = CdsDeclarationStateProvider.GetCdsDeclarationState(
                    identifier.MakeDataProviderIdentifier()).ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveDeclarationNotificationMessageResponse SaveDeclarationNotificationMessage(SaveDeclarationNotificationMessageRequest request)
        {
            ObjectIdentifier declarationIdentifier = request.DeclarationIdentifier.ToDomain();
            request.Message.DeclarationIdentifier = declarationIdentifier;
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclarationMessage>(request.Message.ToDomain());

            CdsDeclarationMessageSaver.SaveCdsDeclarationMessage(identifier.MakeDataProviderIdentifier(),
                request.Message.CdsId, (CdsMessageStatus)request.Message.Status, request.Message.CreationDate);

            ILoggingService logger = Log.Sequoia.For("CDS Messaging");

            logger.Notice(x => x.Message("message-type {0} received and saved for message id {1} for declaration {2}", request.Message.MessageType, request.Message.CdsId,
                declarationIdentifier.MakeBusinessLogicIdentifier().Format()));

            return new SaveDeclarationNotificationMessageResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationErrorsFromMessageResponse GetDeclarationErrorsFromMessage(GetDeclarationErrorsFromMessageRequest request)
        {
            return new GetDeclarationErrorsFromMessageResponse()
                       {
                           Errors = CdsDeclarationErrorProvider.GetDeclarationErrorsFromMessage(request.MessageIdentifier)
                                .Select(e => e.ToDto()).ToList()
                       };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCdsDeclarationTemplateInformationResponse GetCdsDeclarationTemplates(
            GetCdsDeclarationTemplateInformationRequest request)
        {
            var dataList = ImportDeclarationProvider.GetImportDeclarationTemplates(x => true);

            var response = new GetCdsDeclarationTemplateInformationResponse();
            response.Information = MapCdsDeclarationTemplatesInformationToDto(MapDataToCdsDeclarationTemplatesInformation(dataList));

            return response;
        }

        private static List<CdsDeclarationTemplateInformationDto> MapCdsDeclarationTemplatesInformationToDto(
            IList<CdsDeclarationTemplateInformation> cdsDeclarationTemplatesInformation)
        {
            return cdsDeclarationTemplatesInformation.Select(templateInfo =>
            {
                var dto = new CdsDeclarationTemplateInformationDto();
                dto.InjectFrom(templateInfo);
                dto.CdsDeclarationTemplateInformationId = templateInfo.Id;
                dto.TemplateType = templateInfo.TemplateType;
                if (templateInfo.Account != null)
                {
                    dto.Account = templateInfo.Account.ToDto();
                }
                dto.TemplateIdentifier = templateInfo.TemplateIdentifier.ToDto();
                return dto;
            }).ToList();
        }

        private IList<CdsDeclarationTemplateInformation> MapDataToCdsDeclarationTemplatesInformation(
            IList<ICdsDeclarationTemplateInformationData> dataList)
        {
            return dataList.Select(data =>
            {
                var information = new CdsDeclarationTemplateInformation();
                information.InjectFrom(data);
                information.TemplateName = data.Name;
                information.Id = data.CdsDeclarationTemplateId;

                information.TemplateType =
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        string.Format("Id = '{0}'", data.CdsInternalDeclarationTypeId)).Code;

                if (data.AccountId != null)
                {
                    information.Account =
                        m_LookupService.GetSingleLookup<IAccountLookup>(
                            string.Format("Id = '{0}'", data.AccountId));
                }

                information.TemplateIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclarationTemplate>(data.CdsDeclarationTemplateId);

                return information;
            }).ToList();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveDeclarationTemplateResultResponse SaveCdsDeclarationTemplate(SaveDeclarationTemplateRequest request)
        {
            var response = new SaveDeclarationTemplateResultResponse();
            var declaration = request.Declaration;

            var declarationTemplate = m_DomainEntitiesProvider.MakeEntityIdentifier<IImportDeclarationTemplate>(
                declaration.DeclarationIdentifier.ToDomain()).MakeLink<IImportDeclarationTemplate>();

            ImportDeclarationUtility.InitializeGoodsItems(declaration);

            var info = m_DomainEntitiesProvider.CreateCdsImportDeclaration();

            ObjectMapper.Instance.Bind<SaveCdsImportDeclarationDto, ICdsImportDeclaration>().ToMap(info);

            response.Result.DeclarationState = CdsDeclarationStateEnumDto.Cleaned;
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveOfflineImportDeclarationResponse SaveOfflineImportDeclaration(SaveOfflineImportDeclarationRequest request)
        {
            ICdsOfflineImportDeclaration declarationToSave;
            ICdsOfflineImportDeclarationData existingOli;

            try
            {
                var requestData = request.Data;
                var mrn = requestData.DeclarationIdentifier.Format();

                existingOli = CdsOfflineImportDeclarationProvider.GetOfflineImportDeclarationByMrn(mrn);
                declarationToSave = GetDeclarationToSave(requestData);

                if (!CanCreateNewOfflineImportdeclaration(existingOli, declarationToSave))
                {
                    throw new FaultException<CdsOfflineImportDeclarationWithMrnAlreadyExistsFault>(
                        new CdsOfflineImportDeclarationWithMrnAlreadyExistsFault(),
                        new FaultReason(
                            "Unable to create new OLI declaration as there is already an MRN matching and CPC does not start with '71"));
                }

                // CPC cannot be changed on an exisitng declaration
                HandleCpcCannotBeModifiedException(declarationToSave, existingOli);

                declarationToSave.EntryType = "ABI";

                // If the declaration doesn't exist or it does and CPC starts with 71 we can create a new version of the declaration
                var id = CdsOfflineImportDeclarationProvider.SaveCdsDeclarationAsNewVersion(declarationToSave.ToDataProviderContract());
                var template = m_DomainEntitiesProvider.CreateCdsOfflineImportDeclarationTemplate(id);
                template.SaveDeclaration(template.GetNextVersionNumber(), declarationToSave);

                Logger.Debug(
                    "Saved OLI declaration with MRN {0} and new version was created with identifier {1}",
                    declarationToSave.MovementReferenceNumber,
                    template.MakeEntityIdentifier().Format());

                return new SaveOfflineImportDeclarationResponse
                {
                    DeclarationIdentifier = declarationToSave.MakeEntityIdentifier().ToDto()
                };
            }
            catch (DataContractValidationException e)
            {
                Logger.ErrorException("Validation of OLI data contract failed", e);
                var error = new SaveOfflineImportDeclarationValidationErrorFault(
                    "OLI save failed validation", e.ValidationErrors.Select(ve => ve.Description).ToList());

                throw new FaultException<SaveOfflineImportDeclarationValidationErrorFault>(error, new FaultReason(error.Message));
            }
        }

        private bool CanCreateNewOfflineImportdeclaration(ICdsOfflineImportDeclarationData existingOli,
          ICdsOfflineImportDeclaration declarationToSave)
        {
            if (existingOli == null)
            {
                Logger.Debug(x => x.Message("No existing OLI declaration found matching MRN: [{0}]. Creation of OLI allowed",
                    declarationToSave.MovementReferenceNumber));
                return true;
            }

            if (declarationToSave.CustomsProcedureCode.StartsWith("71"))
            {
                Logger.Debug(x => x.Message("Declaration being saved has CPC relating to into warehouse. Creation of OLI allowed with duplicate MRN"));

                return true;
            }

            Logger.Debug(
                x =>
                x.Message(
                    "Unable to create new OLI declaration as there is already an MRN matching: [{0}] and this CPC: [{1}] is not related to an into warehouse declaration",
                    existingOli.MovementReferenceNumber, declarationToSave.CustomsProcedureCode));
            return false;
        }

        private void HandleCpcCannotBeModifiedException(ICdsOfflineImportDeclaration declarationToSave, ICdsOfflineImportDeclarationData existingOli)
        {
            if (existingOli != null &&
                !string.IsNullOrEmpty(declarationToSave.CustomsProcedureCode) &&
                !declarationToSave.CustomsProcedureCode.Equals(existingOli.CustomsProcedureCode))
            {
                throw new FaultException<CdsOfflineImportDeclarationCpcCannotBeModifiedFault>(
                    new CdsOfflineImportDeclarationCpcCannotBeModifiedFault(),
                    new FaultReason("The CPC cannot be modified once a CDS offline declaration has been saved"));
            }
        }
    }
}
