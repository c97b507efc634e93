using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.UserService; 
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.Security;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        public UpdateCtcMovementStatusResponse UpdateCtcMovementStatus(UpdateCtcMovementStatusRequest request)
        {
            try
            {
                Logger.Info(x => x.Message("Processing request to update CTC movement status for TraderReference: [{0}]", request.TraderReference));

                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                Logger.Debug(x => x.Message("Invoking user service to get user information by ID: [{0}]", credential.UserId));
                var userInfo = UserServiceClient.GetUserInformationById(credential.UserId);

                Logger.Debug(x => x.Message("Invoking Helios service to update movement status to code: [{0}] for TraderReference: [{1}]", request.StatusCode, request.TraderReference));
                HeliosGatewayServiceClient.UpdateCtcMovementStatus(request.TraderReference, request.StatusCode, request.Reason, userInfo.FullName);

                var eventPayload = new CtcMovementStatusUpdateEventPayload
                {
                    TraderReference = request.TraderReference,
                    DeclarationStatusCode = request.StatusCode,
                    DeclarationStatus = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code = {0}", request.StatusCode)?.Description,
                    DeclarationStatusDate = DateTime.Now
                };

                PublishMessage(JsonConvert.SerializeObject(eventPayload), "ctcMovementStatusUpdateEvent");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred attempting to update CTC movement status for TraderReference: [{0}]", request.TraderReference).Exception(e));
                throw;
            }

            return new UpdateCtcMovementStatusResponse();
        }

        public CreateArrivalTemplateResponse CreateArrivalTemplate(CreateArrivalTemplateRequest request)
        {
            var ctcArrivalTemplate = CtcArrivalTemplateDtoMapper.ToDomain(request.CtcArrivalTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to Create CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));

            ValidateArrivalTemplate(ctcArrivalTemplate);

            var userId = new Guid();
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential != null)
            {
                var userInfo = UserServiceClient.GetUserInformationById(credential.UserId);

                if (string.IsNullOrEmpty(ctcArrivalTemplate.ArrivalTemplate.CreatedBy))
                {
                    ctcArrivalTemplate.ArrivalTemplate.CreatedBy = userInfo.FullName;
                }

                ctcArrivalTemplate.ArrivalTemplate.ModifiedBy = userInfo.FullName;
                userId = userInfo.Id;
            }

            Logger.Debug(x => x.Message("Invoking Helios gateway to Create CTC arrival for CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));
            var result = HeliosGatewayServiceClient.CreateArrivalTemplate(ctcArrivalTemplate);

            if (result.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC arrival template with Name: [{0}] {1}{2}", ctcArrivalTemplate.Name, Environment.NewLine, string.Join(Environment.NewLine, result.Errors)));

                throw new FaultException<CtcArrivalTemplateValidationFault>(new CtcArrivalTemplateValidationFault { ValidationErrors = result.Errors });
            }

            var templateData = ctcArrivalTemplate.ToData();
            if (userId != Guid.Empty)
            {
                templateData.ModifiedBy = userId;
            }
            else
            {
                templateData.ModifiedBy = null;
            }

            Logger.Debug(x => x.Message("Invoking data provider to UpsertCtcArrivalTemplate for name matching: [{0}]", templateData.Name));
            m_DataProvider.UpsertCtcArrivalTemplate(templateData);

            return new CreateArrivalTemplateResponse();
        }

        public UpdateArrivalTemplateResponse UpdateArrivalTemplate(UpdateArrivalTemplateRequest request)
        {
            var ctcArrivalTemplate = CtcArrivalTemplateDtoMapper.ToDomain(request.CtcArrivalTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to Update CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));

            ValidateArrivalTemplate(ctcArrivalTemplate);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            Guid userId = new Guid();
            if (credential != null)
            {
                var userInfo = UserServiceClient.GetUserInformationById(credential.UserId);
                ctcArrivalTemplate.ArrivalTemplate.ModifiedBy = userInfo.FullName;
                userId = userInfo.Id;
            }

            Logger.Debug(x => x.Message("Invoking Helios gateway to Update CTC declaration for CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));
            var result = HeliosGatewayServiceClient.UpdateArrivalTemplate(ctcArrivalTemplate);

            if (result.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC arrival template with Name: [{0}] {1}{2}", ctcArrivalTemplate.Name, Environment.NewLine, string.Join(Environment.NewLine, result.Errors)));

                throw new FaultException<CtcArrivalTemplateValidationFault>(new CtcArrivalTemplateValidationFault { ValidationErrors = result.Errors });
            }

            var templateData = ctcArrivalTemplate.ToData();
            templateData.ModifiedBy = userId;

            Logger.Debug(x => x.Message("Invoking data provider to UpsertCtcArrivalTemplate for name matching: [{0}]", templateData.Name));
            m_DataProvider.UpsertCtcArrivalTemplate(templateData);

            return new UpdateArrivalTemplateResponse();
        }
    }
}
