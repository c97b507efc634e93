/*
 * Builds an XML notification for a GB declaration that has arrived and leaves it in Payload for
 * later activities to raise. Execute takes a domain entities provider and a service client factory
 * from the execution context, then loads the declaration named by DeclarationId through the
 * declaration service. The payload gets header fields from the declaration and, when a job is
 * linked, the job reference and the job's external references. When an acceptance summary exists,
 * it also gets acceptance details and per-item tax lines from the last accepted response. If the
 * declaration is not found, Payload is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    [ActivityValidator(typeof(GenerateDeclarationArrivedNotificationInternalPayloadActivity.GenerateDeclarationArrivedNotificationInternalPayloadActivityValidator))]
    public partial class GenerateDeclarationArrivedNotificationInternalPayloadActivity : Activity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenerateDeclarationArrivedNotificationInternalPayloadActivity"/> class.
        /// </summary>
        public GenerateDeclarationArrivedNotificationInternalPayloadActivity()
        {
            // Sets only the activity Name, which is defined in the designer partial together with
            // the private payload field.
            InitializeComponent();
        }

        #region Dependency Properties

        # region DeclarationId

        /// <summary>
        /// DependencyProperty as the backing store for DeclarationId ... this enables binding.
        /// <value>The declaration ID of the parent GB declaration to make the payload from</value>
        /// </summary>
        public static DependencyProperty DeclarationIdProperty = DependencyProperty.Register(Utilities.GetMemberName<GenerateDeclarationArrivedNotificationInternalPayloadActivity>(x => x.DeclarationId), typeof(Guid), typeof(GenerateDeclarationArrivedNotificationInternalPayloadActivity));

        /// <summary>
        /// <value>The declaration ID of the parent GB declaration to make the payload from</value>
        /// </summary>
        public Guid DeclarationId
        {
            get
            {
                // The value lives in the dependency property store and not in a field, which lets
                // a workflow bind DeclarationId to another activity's property.
                return (Guid)GetValue(DeclarationIdProperty);
            }
            set
            {
                SetValue(DeclarationIdProperty, value);
            }
        }
        # endregion DeclarationId

        /// <summary>
        ///  The serialised payload containing an event for raising.
        /// </summary>
        public string Payload
        {
            // Payload is a plain field-backed property and not a dependency property, so it is
            // empty until Execute runs and finds the declaration.
            get { return payload; }
            set { payload = value; }
        }
        #endregion

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>
        /// An ActivityExecutionStatus
        /// </returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Both services must be registered with the workflow runtime, because the payload
            // builder calls them without checking for null.
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var eventPayload = DeclarationArrivedNotificationInternalPayload(serviceClientFactory, domainEntitiesProvider);

            // A missing declaration is not a fault here: the activity still closes, and Payload
            // keeps whatever value it had before.
            if (eventPayload == null)
                return ActivityExecutionStatus.Closed;

            // Both exit paths return Closed, so the activity finishes within this one call and
            // never waits.
            Payload = SerialiseEventPayload(eventPayload);
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Declarations the arrived notification internal payload.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The event payload, or null if the declaration was not found.</returns>
        private DeclarationArrivedNotificationInternalPayload DeclarationArrivedNotificationInternalPayload(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var declarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            // The identifier built here is reused for the declaration lookup, the job link lookup
            // and the last accepted response.
            var declarationIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(DeclarationId);
            var gbDeclaration = declarationServiceClient.GetGbDeclarationById(declarationIdentifier);

            if (gbDeclaration == null)
                return null;

            // The UCR part number is kept as it is when it is null or at most 3 characters long;
            // otherwise it is cut to its first 3, so "12345" becomes "123".
            var eventPayload = new DeclarationArrivedNotificationInternalPayload
                {
                    DeclarationUcr = gbDeclaration.DeclarationUcr,
                    DeclarationUcrPart = gbDeclaration.DeclarationUcrPartNumber == null || gbDeclaration.DeclarationUcrPartNumber.Length <= 3 ?
                                                gbDeclaration.DeclarationUcrPartNumber :
                                                    gbDeclaration.DeclarationUcrPartNumber.Substring(0, 3),

                    FirstDefermentNumber = gbDeclaration.FirstDefermentNumber,
                    SecondDefermentNumber = gbDeclaration.SecondDefermentNumber,
                    MasterUcr = gbDeclaration.MasterUcr,
                    TraderReference = gbDeclaration.TraderReference,
                };

            // The job link is optional. When no job is linked, JobReference and ExternalReferences
            // stay unset, and the remaining declaration fields are still filled.
            var associatedJobHeaderId = GetAssociatedJobHeaderIdentifier(serviceClientFactory, declarationIdentifier);

            if (associatedJobHeaderId != null)
            {
                // The job and its external references are fetched in two separate service calls
                // using the same job header id.
                eventPayload.JobReference = GetJobReferenceAssociatedToDeclaration(associatedJobHeaderId, serviceClientFactory, domainEntitiesProvider);
                eventPayload.ExternalReferences = GetJobExternalReferences(associatedJobHeaderId, serviceClientFactory, domainEntitiesProvider);
            }

            // Each party and lookup is null-checked on its own, so a missing consignee, consignor
            // or declaration type leaves only that field unset.
            if (gbDeclaration.Consignee != null)
                eventPayload.ConsigneeEori = gbDeclaration.Consignee.TraderIdentityNumber;

            if (gbDeclaration.Consignor != null)
                eventPayload.ConsignorEori = gbDeclaration.Consignor.TraderIdentityNumber;

            if (gbDeclaration.DeclarationType != null)
                eventPayload.DeclarationType = gbDeclaration.DeclarationType.Code;

            // Without an acceptance summary the payload carries only header, party and job data.
            // The acceptance fields and item tax amounts below are filled only for an accepted
            // declaration.
            if (gbDeclaration.SadAcceptanceSummary == null)
                return eventPayload;

            eventPayload.EntryDateTime = gbDeclaration.SadAcceptanceSummary.EntryTime;
            eventPayload.AcceptanceDateTime = gbDeclaration.SadAcceptanceSummary.AcceptanceTime;
            eventPayload.MovementReference = gbDeclaration.SadAcceptanceSummary.Mrn;
            eventPayload.IcsCode = gbDeclaration.SadAcceptanceSummary.IcsCode;
            // The EPU and entry number are read from SadResponse rather than from the acceptance
            // summary.
            eventPayload.EntryEpuNumber = GetEpuNumber(gbDeclaration.SadResponse.SadAcceptanceResponse.EntryEpuNumber);

            eventPayload.EntryNumber = gbDeclaration.SadResponse.SadAcceptanceResponse.EntryNumber;

            // An empty or null version number leaves the field unset; otherwise surrounding
            // whitespace is removed.
            if (!string.IsNullOrEmpty(gbDeclaration.SadAcceptanceSummary.EntryVersionNumber))
                eventPayload.EntryVersionNumber = gbDeclaration.SadAcceptanceSummary.EntryVersionNumber.Trim();

            // A missing revenue total is reported as 0 rather than left empty.
            eventPayload.TotalDuty = gbDeclaration.SadAcceptanceSummary.CustomsDutyPayable ?? 0;
            eventPayload.TotalVat = gbDeclaration.SadAcceptanceSummary.VatPayable ?? 0;
            eventPayload.TotalOther = gbDeclaration.SadAcceptanceSummary.OtherRevenuePaid ?? 0;

            // The route code is trimmed only when both the lookup and its code are present.
            if (gbDeclaration.SadAcceptanceSummary.EntryRoute != null && !string.IsNullOrEmpty(gbDeclaration.SadAcceptanceSummary.EntryRoute.Code))
                eventPayload.EntryRoute = gbDeclaration.SadAcceptanceSummary.EntryRoute.Code.Trim();

            if (gbDeclaration.SadAcceptanceSummary.StatusOfExportEntry != null)
                eventPayload.StatusOfExportEntry = gbDeclaration.SadAcceptanceSummary.StatusOfExportEntry.Code;

            // This may return null. The item builder then gives each item an empty tax list
            // instead of failing.
            var lastAcceptedResponse = declarationServiceClient.GetLastAcceptedResponse(declarationIdentifier);

            // With no items, ItemRevenueAmounts is never assigned; otherwise there is one entry
            // for each declaration item, in the declaration's own order.
            if (gbDeclaration.Items.Any())
            {
                eventPayload.ItemRevenueAmounts = new List<ItemRevenueAmounts>();

                foreach (var declarationItem in gbDeclaration.Items)
                    eventPayload.ItemRevenueAmounts.Add(BuildItemRevenueAmmountsForItem(declarationItem, lastAcceptedResponse));
            }

            return eventPayload;
        }

        /// <summary>
        /// Builds the item revenue ammounts.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <param name="lastAcceptedResponse">The last accepted response.</param>
        /// <returns>An instance of <see cref="ItemRevenueAmounts"/></returns>
        private static ItemRevenueAmounts BuildItemRevenueAmmountsForItem(IGbDeclarationItem declarationItem, IGbSadAcceptanceResponse lastAcceptedResponse)
        {
            // TaxDetails starts as an empty list, so it is never null even when no response
            // matches the item.
            var item = new ItemRevenueAmounts
            {
                CommodityCode = declarationItem.CommodityCode,
                Number = declarationItem.ItemNumber,
                TaxDetails = new List<TaxDetail>()
            };

            if (lastAcceptedResponse == null)
                return item;

            // Responses are matched to the item by item number. If several responses share that
            // number, all of their tax lines are added; if none match, the list stays empty.
            var correspondinItemResponse = lastAcceptedResponse.ItemResponses.Where(x => x.ItemNumber == item.Number);

            foreach (var itemResponse in correspondinItemResponse)
            {
                foreach (var taxLineResponse in itemResponse.TaxlineResponses)
                    item.TaxDetails.Add(BuildTaxDetailFromTaxLineResponse(taxLineResponse));
            }

            return item;
        }

        /// <summary>
        /// Builds the tax detail from tax line response.
        /// </summary>
        /// <param name="gbTaxlineResponse">The gb taxline response.</param>
        /// <returns>An instance of <see cref="TaxDetail"/></returns>
        private static TaxDetail BuildTaxDetailFromTaxLineResponse(IGbTaxlineResponse gbTaxlineResponse)
        {
            var taxDetail = new TaxDetail();

            // A null TaxRevenue leaves Amount at its default value.
            if (gbTaxlineResponse.TaxRevenue != null)
                taxDetail.Amount = (Decimal)gbTaxlineResponse.TaxRevenue;

            // A missing payment method or tax type lookup becomes a null code.
            taxDetail.MethodOfPayment = gbTaxlineResponse.TaxPaymentMethodLookup != null ? gbTaxlineResponse.TaxPaymentMethodLookup.Code : null;
            taxDetail.TaxType = gbTaxlineResponse.TaxTypeLookup != null ? gbTaxlineResponse.TaxTypeLookup.Code : null;

            return taxDetail;
        }

        /// <summary>
        /// Gets the epu number.
        /// </summary>
        /// <param name="entryEpuNumber">The entry epu number.</param>
        /// <returns>A string containing the EPU number for this request</returns>
        private string GetEpuNumber(string entryEpuNumber)
        {
            // Null or empty input gives an empty string, and longer values are cut to 3
            // characters, so "ABCD" becomes "ABC" and "AB" stays "AB".
            return string.IsNullOrEmpty(entryEpuNumber) ? string.Empty : entryEpuNumber.Length > 3 ? entryEpuNumber.Substring(0, 3) : entryEpuNumber;
        }

        /// <summary>
        /// Gets the associated job header identifier.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <returns>An entity identifier for a <see cref="IJobHeader"/>.</returns>
        private IEntityIdentifier GetAssociatedJobHeaderIdentifier(IServiceClientFactory serviceClientFactory, IEntityIdentifier declarationIdentifier)
        {
            var entityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            // The entity linking service may return null when no job is linked; the caller checks
            // for that before using the result.
            return entityLinkingServiceClient.GetJobHeaderIdentifierLinkedToDeclaration(declarationIdentifier);
        }

        /// <summary>
        /// Gets the job reference associated to declaration.
        /// </summary>
        /// <param name="jobHeaderIdentifier">The job header identifier.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The associated job reference.</returns>
        private string GetJobReferenceAssociatedToDeclaration(IEntityIdentifier jobHeaderIdentifier, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            // The job is looked up by the raw Id taken from the identifier.
            var jobHeader = jobServiceClient.GetJob(jobHeaderIdentifier.Id, domainEntitiesProvider);

            // A missing job, or a job with an empty reference, gives an empty string; otherwise
            // the reference is trimmed.
            return jobHeader == null ? string.Empty : !string.IsNullOrEmpty(jobHeader.JobReference) ? jobHeader.JobReference.Trim() : string.Empty;
        }

        /// <summary>
        /// Gets the job external references.
        /// </summary>
        /// <param name="associatedJobHeaderIdentifier">The associated job header identifier.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>A list of <see cref="IExternalJobReference"/>s.</returns>
        private List<DeclarationArrivedNotificationInternalPayload.ExternalJobReference> GetJobExternalReferences(IEntityIdentifier associatedJobHeaderIdentifier, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();

            var result = jobServiceClient.GetExternalReferences(new GetJobExternalReferenceRequest
                {
                    JobHeaderId = associatedJobHeaderIdentifier.Id
                });

            // A null response, a null list and an empty list all give an empty list, so the caller
            // never gets null from here.
            if (result == null || result.JobExternalReferences == null || !result.JobExternalReferences.Any())
                return new List<DeclarationArrivedNotificationInternalPayload.ExternalJobReference>();

            // Each DTO is first mapped to a domain object, and only its Code and ReferenceNumber
            // are copied into the payload type.
            var externalReferences = result.JobExternalReferences.Select(x => JobExternalReferenceDtoMapper.ToDomain(x, domainEntitiesProvider));

            return externalReferences.Select(x => new DeclarationArrivedNotificationInternalPayload.ExternalJobReference
                {
                    Code = x.Code,
                    Reference = x.ReferenceNumber

                }).ToList();
        }

        /// <summary>
        /// Serialises the event payload.
        /// </summary>
        /// <param name="eventPayload">The event payload.</param>
        /// <returns>An xml string.</returns>
        private string SerialiseEventPayload(DeclarationArrivedNotificationInternalPayload eventPayload)
        {
            var serializer = new XmlSerialization();

            // The payload is turned into an XML string here, and Execute stores that string in
            // Payload.
            return serializer.SerializeObjectToXml(eventPayload);
        }
    }
}
