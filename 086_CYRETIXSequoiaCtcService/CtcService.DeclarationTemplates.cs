/*
 * Updates, reads and deletes CTC declaration templates by pairing each Helios gateway call with a
 * matching local data-provider call, and builds TAD report requests. In all three template
 * operations Helios is called before the local store, and the local store is written or deleted
 * only after Helios returns no errors. Reading merges locally stored account ids into the template
 * Helios returns, reusing the house-party mapper shared with declarations. ProcessTadReport
 * resolves the user and report role, wraps the mapped report data and hands it to
 * SerialiseAndSendReferenceData for queuing.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.CtcService.TadReportImpl;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using UpdateDeclarationTemplateRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.UpdateDeclarationTemplateRequest;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        public UpdateDeclarationTemplateResponse UpdateDeclarationTemplate(UpdateDeclarationTemplateRequest request)
        {
            var ctcDeclarationTemplate = CtcDeclarationTemplateDtoMapper.ToDomain(request.CtcDeclarationTemplate,  m_DomainEntitiesProvider);

            Logger.Debug(x=>x.Message("Processing request to Update CTC declaration template with Name: [{0}]", ctcDeclarationTemplate.Name));

            // Local validation runs before any user lookup or remote call.
            ValidateDeclarationTemplate(ctcDeclarationTemplate);
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            // Stays Guid.Empty when the request carries no credential, and is stored locally as
            // such.
            Guid modifiedBy = default(Guid);
            if (credential != null)
            {
                IUserInformation userInformation = UserServiceClient.GetUserInformationById(credential.UserId);

                // The domain template carries the user's full name, while the local record
                // receives the user's Guid through modifiedBy.
                ctcDeclarationTemplate.DeclarationTemplate.ModifiedBy = userInformation.FullName;
                modifiedBy = userInformation.Id;
            }

            Logger.Debug(x=>x.Message("Invoking Helios gateway to Update CTC declaration for CTC declaration template with Name: [{0}]", ctcDeclarationTemplate.Name));
            UpdateDeclarationTemplateResult result =
                HeliosGatewayServiceClient.UpdateDeclarationTemplate(ctcDeclarationTemplate);

            // Helios errors become a typed fault before anything is written locally, so a rejected
            // template leaves the local store unchanged.
            if (result.Errors.Any())
            {
                Logger.Debug(x=>x.Message("The following Helios Validation errors occurred for CTC declaration template with Name: [{0}] {1}{2}", ctcDeclarationTemplate.Name, Environment.NewLine, string.Join(Environment.NewLine, result.Errors)));
                throw new FaultException<CtcDeclarationTemplateValidationFault>(new CtcDeclarationTemplateValidationFault { ValidationErrors = result.Errors });
            }

            // Local data is built only after Helios accepted the template, and its ModifiedBy is
            // then replaced with the Guid captured above.
            var templateData = ctcDeclarationTemplate.ToData();

            templateData.ModifiedBy = modifiedBy;
            
            Logger.Debug(x=>x.Message("Invoking data provider to UpsertCtcDeclarationTemplate for name matching: [{0}]", templateData.Name));
            m_DataProvider.UpsertCtcDeclarationTemplate(templateData);

            // The response is empty; success is signalled only by not throwing.
            return new UpdateDeclarationTemplateResponse();
        }


        public GetDeclarationTemplateResponse GetDeclarationTemplate(GetDeclarationTemplateRequest request)
        {
            Logger.Debug(x=>x.Message("Received request to GetDeclarationTemplate with Name: {0} ", request.TemplateName));
            Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetDeclarationTemplate"));
            GetDeclarationTemplateResult result = HeliosGatewayServiceClient.GetDeclarationTemplate(request.TemplateName);

            // A null result or any Helios error becomes a plain InvalidOperationException rather
            // than a typed fault, and no local lookup happens.
            if (result == null || result.Errors.Any())
            {
                throw new InvalidOperationException("Unable to get CTC declaration template from Helios.");
            }

            Logger.Debug(x=>x.Message("Invoking data provider to GetCtcDeclarationTemplateByNaturalKey to map locally stored data to CTC movement with Template name: [{0}]", request.TemplateName));

            // Local account links are optional: when no record exists, the Helios template is
            // returned as Helios sent it.
            var locallyStoredTemplateData = m_DataProvider.GetCtcDeclarationTemplateByNaturalKey(request.TemplateName);

            if (locallyStoredTemplateData != null)
            {
                Logger.Debug(x=>x.Message("Mapping locally stored data to CTC template with Name: [{0}]", locallyStoredTemplateData.Name));
                MapLocallyStoredTemplateDataToCtcDeclarationTemplate(result.CtcDeclarationTemplate, locallyStoredTemplateData);
                
            }
            else
            {
                Logger.Warn(x=>x.Message("Template data was not found in the local database for trader reference: [{0}]. Locally stored data will not be mapped to template", request.TemplateName));
                // Do not map locally stored data.
            }

            // The null-conditional means a result without a template yields a response whose
            // template is null.
            return new GetDeclarationTemplateResponse { CtcDeclarationTemplate = result.CtcDeclarationTemplate?.ToDto() };
        }

        /// <summary>
        /// Each stored account id overwrites the matching party link only when it has a value.
        /// HolderOfTransitProcedureAccountId goes to the party information nested under TirHolder,
        /// not to TirHolder itself. House consignments are matched by number through
        /// MapCtcDeclarationDataToDomainHouseParties, which throws when a stored house has no
        /// counterpart in the template.
        /// </summary>
        private void MapLocallyStoredTemplateDataToCtcDeclarationTemplate(ICtcDeclarationTemplate to, ICtcDeclarationTemplateData from)
        {
            if (from.TirHolderAccountId.HasValue)
            {
                to.DeclarationTemplate.TirHolder.AssociatedAccountId = from.TirHolderAccountId;
            }

            if (from.HolderOfTransitProcedureAccountId.HasValue)
            {
                to.DeclarationTemplate.TirHolder.PartyInformation.AssociatedAccountId =  from.HolderOfTransitProcedureAccountId;
            }

            if (from.RepresentativeAccountId.HasValue)
            {
                to.DeclarationTemplate.Representative.AssociatedAccountId = from.RepresentativeAccountId;
            }

            if (from.ConsigneeAccountId.HasValue)
            {
                to.DeclarationTemplate.Consignment.Consignee.AssociatedAccountId = from.ConsigneeAccountId;
            }

            if (from.ConsignorAccountId.HasValue)
            {
                to.DeclarationTemplate.Consignment.Consignor.AssociatedAccountId = from.ConsignorAccountId;
            }

            if (from.CarrierAccountId.HasValue)
            {
                to.DeclarationTemplate.Consignment.CarrierAccountId = from.CarrierAccountId;
            }

            // Set the template name on the domain entity.
            to.Name = from.Name;

            foreach (ICtcDeclarationHouseData houseConsignment in from.HouseConsignments)
            {
                MapCtcDeclarationDataToDomainHouseParties(to.DeclarationTemplate.HouseConsignments,
                    houseConsignment);
            }
        }

        public DeleteCtcDeclarationTemplateResponse DeleteCtcDeclarationTemplate(DeleteCtcDeclarationTemplateRequest request)
        {
            // The catch covers both the Helios fault and a local delete failure; each is logged
            // and rethrown unchanged, keeping its type.
            try
            {
                Logger.Debug(x=>x.Message("Invoking Helios Gateway Service to Delete Declaration Template {0}", request.TemplateName));
                // Helios deletes first. On Helios errors the typed fault is thrown before the
                // local delete, so the local template is kept.
                DeleteCtcDeclarationTemplateResult result = HeliosGatewayServiceClient.DeleteCtcDeclarationTemplate(request.TemplateName);
                if (result.Errors.Any())
                {
                    throw new FaultException<CtcDeclarationTemplateValidationFault>(new CtcDeclarationTemplateValidationFault { ValidationErrors = result.Errors });
                }

                Logger.Debug(x=>x.Message("Invoking Data provider to Delete Declaration Template {0} locally", request.TemplateName));
                m_DataProvider.DeleteCtcDeclarationTemplate(request.TemplateName);
                return new DeleteCtcDeclarationTemplateResponse();
            }
            catch(Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected error occurred when while invoking Delete Declaration Template on the HeliosGatewayServiceClient. See error logs").Exception(ex));
                throw;
            }

        }

        /// <summary>
        /// The user comes from the call credential or the declaration's ModifiedBy. When no
        /// matching report role exists, UserRole and PrintClientName stay null. The request is tied
        /// to the declaration id and is sent with printing not suppressed.
        /// </summary>
        private void ProcessTadReport(TadReport tadReport, ICtcDeclarationData ctcDeclaration)
        {
            IUserInformation userContext = GetUserContext(ctcDeclaration);
            IUserRoleInformation userRole = GetUserReportRole(userContext);

            IReportReferenceData reportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            reportReferenceData.Author = userContext.UserName;
            reportReferenceData.UserId = userContext.Id;
            reportReferenceData.SiteId = userContext.SiteId;
            reportReferenceData.UserRole = userRole?.RoleName;
            reportReferenceData.PrintClientName = userRole?.PrintClientName;
            // The TAD report is mapped into report data here, so serialisation later works on the
            // mapped form.
            reportReferenceData.ReportDataSource = new CtcTadReportDataMapper().MapCtcTadReportData(tadReport);
            reportReferenceData.ReportName = "TadReport";
            reportReferenceData.SuppressPrint = false;
            reportReferenceData.EntityId = ctcDeclaration.CtcDeclarationId;

            SerialiseAndSendReferenceData(reportReferenceData);
        }
    }
}
