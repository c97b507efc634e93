using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(GenerateDeclarationAcceptanceNotificationInternalPayloadActivity.GenerateDeclarationAcceptanceNotificationInternalPayloadActivityValidator))]
    public class GenerateDeclarationAcceptanceNotificationInternalPayloadActivity : Activity
    {
        #region Fields

        public static DependencyProperty DeclarationIdProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GenerateDeclarationAcceptanceNotificationInternalPayloadActivity>(x => x.DeclarationId),
            typeof(Guid),
            typeof(GenerateDeclarationAcceptanceNotificationInternalPayloadActivity));

        #endregion

        private class GenerateDeclarationAcceptanceNotificationInternalPayloadActivityValidator : ActivityValidator
        {
            #region Overidden Methods

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GenerateDeclarationAcceptanceNotificationInternalPayloadActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof (GenerateDeclarationAcceptanceNotificationInternalPayloadActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            #endregion

            private static void CheckBusinessObjectSummary(GenerateDeclarationAcceptanceNotificationInternalPayloadActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationId == Guid.Empty && activity.GetBinding(DeclarationIdProperty) == null)
                {
                    var name = activity.GetMemberName(parentActivity => parentActivity.DeclarationId);
                    var businessObjectSummary = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(businessObjectSummary);
                }
            }
        }

        #region Properties

        public Guid DeclarationId
        {
            get
            {
                return (Guid)GetValue(DeclarationIdProperty);
            }
            set
            {
                SetValue(DeclarationIdProperty, value);
            }
        }

        private string payload;
        public string Payload
        {
            get
            {
                return payload;
            }
            set
            {
                payload = value;
            }
        }

        #endregion

        #region Constructors

        public GenerateDeclarationAcceptanceNotificationInternalPayloadActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden Methods

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();

            DeclarationAcceptanceNotificationInternalPayload eventPayload = GenerateDeclarationAcceptanceNotificationInternalPayload(serviceClientFactory, domainEntitiesProvider);

            if (eventPayload == null) return ActivityExecutionStatus.Closed;

            Payload = SerialiseEventPayload(eventPayload);

            return ActivityExecutionStatus.Closed;
        }

        private DeclarationAcceptanceNotificationInternalPayload GenerateDeclarationAcceptanceNotificationInternalPayload(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var serviceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            var declarationIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(DeclarationId);
            var declaration = serviceClient.GetGbDeclarationById(declarationIdentifier);

            if (declaration == null) return null;

            var eventPayload = new DeclarationAcceptanceNotificationInternalPayload();
            eventPayload.DeclarationUcr = declaration.DeclarationUcr;
            eventPayload.DeclarationUcrPart = string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber) || declaration.DeclarationUcrPartNumber.Length <= 3 ? declaration.DeclarationUcrPartNumber : declaration.DeclarationUcrPartNumber.Substring(0, 3);
            eventPayload.FirstDefermentNumber = declaration.FirstDefermentNumber;
            eventPayload.SecondDefermentNumber = declaration.SecondDefermentNumber;
            eventPayload.MasterUcr = declaration.MasterUcr;
            eventPayload.TraderReference = declaration.TraderReference;
            if (declaration.TotalPackages != null) eventPayload.TotalPackages = (int)declaration.TotalPackages;

            // Get associated job reference
            var associatedJobHeaderIdentifier = GetAssociatedJobHeaderIdentifier(serviceClientFactory, declarationIdentifier);

            if (associatedJobHeaderIdentifier != null)
            {
                eventPayload.JobReference = GetJobReferenceAssociatedToDeclaration(associatedJobHeaderIdentifier, serviceClientFactory, domainEntitiesProvider);
                eventPayload.ExternalReferences = GetJobExternalReferences(associatedJobHeaderIdentifier, serviceClientFactory, domainEntitiesProvider);
            }

            if (declaration.Consignee != null) eventPayload.ConsigneeEori = declaration.Consignee.TraderIdentityNumber;
            if (declaration.Consignor != null) eventPayload.ConsignorEori = declaration.Consignor.TraderIdentityNumber;
            if (declaration.DeclarationType != null) eventPayload.DeclarationType = declaration.DeclarationType.Code;

            if (declaration.SadResponse == null || declaration.SadResponse.SadAcceptanceResponse == null) return eventPayload;

            eventPayload.EntryDateTime = declaration.SadResponse.SadAcceptanceResponse.EntryTime;
            eventPayload.AcceptanceDateTime = declaration.SadResponse.SadAcceptanceResponse.AcceptanceTime;

            eventPayload.MovementReference = declaration.SadResponse.SadAcceptanceResponse.MovementReference;
            eventPayload.IcsCode = declaration.SadResponse.SadAcceptanceResponse.IcsCode;
            eventPayload.EntryEpuNumber = GetEpuNumber(declaration.SadResponse.SadAcceptanceResponse.EntryEpuNumber);
            eventPayload.EntryNumber = declaration.SadResponse.SadAcceptanceResponse.EntryNumber;
            if (!string.IsNullOrEmpty(declaration.SadResponse.SadAcceptanceResponse.EntryVersionNumber)) eventPayload.EntryVersionNumber = declaration.SadResponse.SadAcceptanceResponse.EntryVersionNumber.Trim();
            eventPayload.TotalDuty = declaration.SadResponse.SadAcceptanceResponse.CustomsDutyPayable ?? 0;
            eventPayload.TotalVat = declaration.SadResponse.SadAcceptanceResponse.VatPayable ?? 0;
            eventPayload.TotalOther = declaration.SadResponse.SadAcceptanceResponse.OtherRevenuePaid ?? 0;

            if (declaration.SadResponse.SadAcceptanceResponse.EntryRoute != null && !string.IsNullOrEmpty(declaration.SadResponse.SadAcceptanceResponse.EntryRoute.Code)) eventPayload.EntryRoute = declaration.SadResponse.SadAcceptanceResponse.EntryRoute.Code.Trim();

            if (declaration.SadResponse.SadAcceptanceResponse.StatusOfExportEntry != null) eventPayload.StatusOfExportEntry = declaration.SadResponse.SadAcceptanceResponse.StatusOfExportEntry.Code;

            if (declaration.Items.Any())
            {
                eventPayload.ItemRevenueAmounts = new List<ItemRevenueAmounts>();
                foreach (var declarationItem in declaration.Items)
                    eventPayload.ItemRevenueAmounts.Add(BuildItemRevenueAmmountsForItem(declarationItem, declaration));
            }

            return eventPayload;
        }

        private static ItemRevenueAmounts BuildItemRevenueAmmountsForItem(IGbDeclarationItem declarationItem, IGbDeclaration declaration)
        {
            var item = new ItemRevenueAmounts();
            item.CommodityCode = declarationItem.CommodityCode;
            item.Number = declarationItem.ItemNumber;
            item.TaxDetails = new List<TaxDetail>();

            foreach (var itemResponses in declaration.SadResponse.SadAcceptanceResponse.ItemResponses.Where(x => x.ItemNumber == item.Number))
            {
                foreach (var taxLineResponses in itemResponses.TaxlineResponses) item.TaxDetails.Add(BuildTaxDetailFromTaxLineResponse(taxLineResponses));
            }

            return item;
        }

        private static TaxDetail BuildTaxDetailFromTaxLineResponse(IGbTaxlineResponse gbTaxlineResponse)
        {
            var taxDetail = new TaxDetail();
            if (gbTaxlineResponse.TaxRevenue != null) taxDetail.Amount = (decimal)gbTaxlineResponse.TaxRevenue;
            taxDetail.MethodOfPayment = gbTaxlineResponse.TaxPaymentMethodLookup != null
                ? gbTaxlineResponse.TaxPaymentMethodLookup.Code
                : null;
            taxDetail.TaxType = gbTaxlineResponse.TaxTypeLookup != null
                ? gbTaxlineResponse.TaxTypeLookup.Code
                : null;

            return taxDetail;
        }

        private string GetEpuNumber(string entryEpuNumber)
        {
            return string.IsNullOrEmpty(entryEpuNumber)
                ? string.Empty
                : entryEpuNumber.Length > 3
                    ? entryEpuNumber.Substring(0, 3)
                    : entryEpuNumber;
        }

        private IEntityIdentifier GetAssociatedJobHeaderIdentifier(IServiceClientFactory serviceClientFactory, IEntityIdentifier declarationIdentifier)
        {
            var entityLinkingClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            return entityLinkingClient.GetJobHeaderIdentifierLinkedToDeclaration(declarationIdentifier);
        }

        private string GetJobReferenceAssociatedToDeclaration(IEntityIdentifier jobHeaderIdentifier, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            var job = jobServiceClient.GetJob(jobHeaderIdentifier.Id, domainEntitiesProvider);
            if (job == null) return string.Empty;
            return !string.IsNullOrEmpty(job.JobReference) ? job.JobReference.Trim() : string.Empty;
        }

        private List<DeclarationAcceptanceNotificationInternalPayload.ExternalJobReference> GetJobExternalReferences(IEntityIdentifier associatedJobHeaderIdentifier, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var serviceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            var exRefs =
                serviceClient.GetExternalReferences(new GetJobExternalReferenceRequest
                {
                    JobHeaderId = associatedJobHeaderIdentifier.Id
                });

            if (exRefs != null && exRefs.JobExternalReferences != null && exRefs.JobExternalReferences.Any())
            {
                var jobExternalReferences = exRefs.JobExternalReferences.Select(x => JobExternalReferenceDtoMapper.ToDomain(x, domainEntitiesProvider));

                return jobExternalReferences.Select(x => new DeclarationAcceptanceNotificationInternalPayload.ExternalJobReference
                {
                    Code = x.Code,
                    Reference = x.ReferenceNumber
                }).ToList();
            }

            return new List<DeclarationAcceptanceNotificationInternalPayload.ExternalJobReference>();
        }

        private string SerialiseEventPayload(DeclarationAcceptanceNotificationInternalPayload eventPayload)
        {
            var serialiser = new CYRETIX.Common.Xml.XmlSerialization();
            return serialiser.SerializeObjectToXml(eventPayload);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GenerateDeclarationAcceptanceNotificationInternalPayloadActivity";
        }
        #endregion
    }
}
