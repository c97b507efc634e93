/*
 * Supports template listing and offline import saves with mapping and rule checks. Template data
 * rows become domain information objects, with the internal type code and the optional account
 * resolved through the lookup service, and those objects are then turned into DTOs. The DTO mapper
 * converts TemplateIdentifier unconditionally and relies on the data mapper, which always sets it.
 * The offline import helpers decide whether a new record may share an MRN with an existing one,
 * and refuse a change of CPC on a saved record.
 */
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
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// WCF runs this operation without a transaction scope; it only reads a single limit value
        /// from the data provider.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetMaximumNumberOfItemsAllowedResponse GetMaximumNumberOfDeclarationItemsAllowed(GetMaximumNumberOfItemsAllowedRequest request)
        {
            return new GetMaximumNumberOfItemsAllowedResponse
            {
                MaximumNumberOfItemsAllowed = m_DataProvider.GetMaximumNumberOfDeclarationItemsAllowed()
            };
        }

        // GetCdsDeclarationState: duplicate of the copy in CdsDeclarationService.JobAssociation.cs (this one is another version), which builds

        // SaveDeclarationNotificationMessage: duplicate of the copy in CYRETIX.Sequoia.CdsDeclarationService.cs (this one is another version), which builds

        // GetDeclarationErrorsFromMessage: duplicate of the copy in CYRETIX.Sequoia.CdsDeclarationService.cs (this one is another version), which builds

        // GetCdsDeclarationTemplates: duplicate of the copy in CYRETIX.Sequoia.CdsDeclarationService.cs (this one is another version), which builds

        private static List<CdsDeclarationTemplateInformationDto> MapCdsDeclarationTemplatesInformationToDto(
            IList<CdsDeclarationTemplateInformation> cdsDeclarationTemplatesInformation)
        {
            return cdsDeclarationTemplatesInformation.Select(templateInfo =>
            {
                var dto = new CdsDeclarationTemplateInformationDto();
                // InjectFrom copies properties with the same name and type. The lines after it set
                // the fields whose names differ, such as Id to
                // CdsDeclarationTemplateInformationId, or that need DTO conversion.
                dto.InjectFrom(templateInfo);
                dto.CdsDeclarationTemplateInformationId = templateInfo.Id;
                dto.TemplateType = templateInfo.TemplateType;
                // Account is optional and stays null on the DTO when absent, whereas
                // TemplateIdentifier is always converted.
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
                // After the name-based copy, Name and CdsDeclarationTemplateId are assigned
                // explicitly because their names differ on the information object.
                information.InjectFrom(data);
                information.TemplateName = data.Name;
                information.Id = data.CdsDeclarationTemplateId;

                // Stores the lookup's Code as the template type, not the lookup itself; this is
                // one lookup call per row.
                information.TemplateType =
                    m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                        string.Format("Id = '{0}'", data.CdsInternalDeclarationTypeId)).Code;

                // Templates without an account skip the account lookup and keep a null Account.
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

        // SaveCdsDeclarationTemplate: duplicate of the copy in CYRETIX.Sequoia.CdsDeclarationService.cs (this one is another version), which builds

        // SaveOfflineImportDeclaration: duplicate of the copy in CdsDeclarationService.OfflineImports.cs (this one is another version), which builds

        private bool CanCreateNewOfflineImportdeclaration(ICdsOfflineImportDeclarationData existingOli,
          ICdsOfflineImportDeclaration declarationToSave)
        {
            // When no record with this MRN exists, creation is always allowed.
            if (existingOli == null)
            {
                Logger.Debug(x => x.Message("No existing OLI declaration found matching MRN: [{0}]. Creation of OLI allowed",
                    declarationToSave.MovementReferenceNumber));
                return true;
            }

            // A duplicate MRN is still accepted when the new CPC starts with "71", which the log
            // treats as an into-warehouse declaration. Example: an existing MRN with an incoming
            // CPC of "7100000" returns true, while "4000000" falls through to false.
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

        /// <summary>
        /// Throws only when a saved record exists and the incoming CPC is non-empty and differs
        /// from it by a case-sensitive ordinal comparison. An empty incoming CPC is not treated as
        /// a change.
        /// </summary>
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
