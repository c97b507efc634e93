/*
 * Checks whether an unsubmitted CDS declaration in the editor should be refreshed from the job
 * linked to it, and if so asks the user and then overwrites some of its fields. Manage runs a
 * fixed chain of guards: no MRN yet, an accepted internal declaration type, an accepted status,
 * and a linked job. After that, an agent inventory linked to the job takes precedence over the job
 * header itself. Both update paths check whether another declaration in the last year already uses
 * the consignment reference. Every change is made on the view object passed in; nothing is saved
 * here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class UpdateCdsDeclarationFromJobManager : IUpdateCdsDeclarationFromJobManager
    {
        #region Logging

        /// <summary>
        /// One logger is shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        private readonly IJobServiceClient m_JobService;
        private readonly IEntityLinkingServiceClient m_EntityLinkingService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;
        private readonly IDeclarationServiceClient m_DeclarationService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        #endregion

        #region Constructors

        /// <summary>
        /// The four service clients are fetched once from the factory and kept for the life of the
        /// manager; the other dependencies are stored as given.
        /// </summary>
        public UpdateCdsDeclarationFromJobManager(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EntityLinkingService = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            m_DeclarationService = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            m_JobService = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            m_MessageBoxService = messageBoxService;
            m_LookupService = lookupService;
        }

        #endregion

        #region Implementation of IUpdateCdsDeclarationFromJobManager

        /// <summary>
        /// Each guard logs at debug level and returns without touching the view object, so the
        /// order below also decides which reason gets logged. The remote lookups only start once
        /// the cheap in-memory checks have passed.
        /// </summary>
        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (!string.IsNullOrEmpty(viewObject.MovementReferenceNumber))
            {
                Logger.Debug(x => x.Message("The declaration was accepted and has MRN allocated. Nothing to Update."));
                return;
            }

            if (!IsInternalDeclarationTypeOfInterest(viewObject.InternalDeclarationType))
            {
                Logger.Debug(x => x.Message("Internal Declaration type is neither a  Full, Simplified or C21. Nothing to Update."));
                return;
            }

            if (!IsDeclarationStateValid(viewObject.DeclarationStatus))
            {
                Logger.Debug(x => x.Message("Declaration State is neither Created nor Errors Reported. Nothing to Update."));
                return;
            }

            var jobHeader = GetJobHeaderAssociatedWithCdsDeclaration(viewObject.DeclarationIdentifier);
            if (jobHeader == null)
            {
                Logger.Debug(x => x.Message("No associated job found matching CDS declaration with ID: [{0}]. Nothing to update", viewObject.DeclarationIdentifier));
                return;
            }

            // When this returns true the job-header path is skipped, even if the user declined the
            // inventory update.
            if (CdsDeclarationWasUpdatedFromAssociatedAgentInventorty(viewObject, jobHeader))
                return;

            DoUpdateDeclarationFromJobHeader(viewObject, jobHeader);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Matches the lookup Id against three fixed identifiers; a new internal declaration type
        /// must be added to this array before it can be updated.
        /// </summary>
        private bool IsInternalDeclarationTypeOfInterest(ICdsInternalDeclarationTypeLookup internalDeclarationType)
        {
            var typesOfInterest = new[] {new Guid("55810589-0E65-4DCD-912C-A89A00882BC0"), new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D"), new Guid("1B004F1B-ACC9-400D-9A40-A89A00884F2F")};
            return typesOfInterest.Contains(internalDeclarationType.Id);
        }

        /// <summary>
        /// A null status or an empty Id is rejected before the list is checked, so a declaration
        /// without a status is never updated.
        /// </summary>
        private bool IsDeclarationStateValid(ICdsDeclarationStatusLookup status)
        {
            if (status == null || status.Id == Guid.Empty)
                return false;

            var declarationStatesOfInterest = new[] {new Guid("E198572E-D087-44CA-8D5C-A8A5009ABBD3"), new Guid("C45AAB4C-F32C-4515-B45E-74CA799C99A3")};
            return declarationStatesOfInterest.Contains(status.Id);
        }

        /// <summary>
        /// Resolves the link in two calls: first the job entity identifier linked to the
        /// declaration, then the job itself, cast to a header. A missing link gives null. Failures
        /// are logged with the declaration Id and rethrown, so Manage does not catch them.
        /// </summary>
        private IJobHeader GetJobHeaderAssociatedWithCdsDeclaration(Guid cdsDeclarationId)
        {
            try
            {
                var jobEntityId = m_EntityLinkingService.GetJobLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationId));
                return jobEntityId == null ? null : (IJobHeader) m_JobService.GetJob(jobEntityId.Id, m_DomainEntitiesProvider);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to find Job Header associated with CDS Declaration ID: [{0}]", cdsDeclarationId).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Returns true only when a linked inventory exists and its MUCR is not already used. From
        /// then on the inventory path owns the outcome, whether or not the user confirms.
        /// </summary>
        private bool CdsDeclarationWasUpdatedFromAssociatedAgentInventorty(CdsDeclarationViewObject viewObject, IJobHeader jobHeader)
        {
            var agentInventory = GetAgentInventoryAssociatedToJob(jobHeader.JobReference);
            if (agentInventory != null)
            {
                var mucr = GetAgentInventoryMucr(agentInventory);
                if (!IsInventoryReferenceAlreadySatisfiedByAnotherDeclaration(mucr))
                {
                    DoUpdateCdsDeclarationFromAgentInventory(agentInventory, mucr, viewObject);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks for any declaration created in the last year whose MasterUcr equals the given
        /// reference; one hit is enough to report it as already used. A null service result is
        /// treated the same as no match.
        /// </summary>
        private bool IsInventoryReferenceAlreadySatisfiedByAnotherDeclaration(string inventoryReference)
        {
            try
            {
                // The cutoff is written in UTC with invariant culture so the query text does not
                // depend on the machine's locale.
                var oneYearAgo = DateTime.UtcNow.AddYears(-1).ToString("yyyy-MM-dd'T'HH:mm:ss.fffK", CultureInfo.InvariantCulture);
                var cdsDeclarationLinkedToAgentInventory = m_CdsDeclarationService.GetCdsDeclarationInformation(new SequoiaQuery(String.Format("MasterUcr = '{0}' AND CreatedOn > '{1}'", EscapeQueryValue(inventoryReference), oneYearAgo)))?.FirstOrDefault();
                if (cdsDeclarationLinkedToAgentInventory != null)
                {
                    Logger.Debug(x => x.Message("AgentInventory is already associated to CDS Declaration with ID: [{0}].", cdsDeclarationLinkedToAgentInventory.CdsDeclarationId));
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to Get a declaration by MUCR").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value cannot end the quoted literal early, so O'B becomes
        /// O''B; null passes through unchanged.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Logs before the call and logs and rethrows on failure, so errors reach Manage.
        /// </summary>
        private IAgentInventory GetAgentInventoryAssociatedToJob(string jobReference)
        {
            try
            {
                Logger.Debug(x => x.Message("About to fetch agent inventory associate to job header with JobReference: [{0}]", jobReference));
                return m_EntityLinkingService.GetAgentInventoryLinkedToJob(jobReference);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to get AgentInventory linked to job").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Builds the MUCR as chief airport code, then shed code, then the air waybill parts, with
        /// no separators. The same string is used both for the duplicate check and as the MCR
        /// previous document.
        /// </summary>
        private string GetAgentInventoryMucr(IAgentInventory agentInventory)
        {
            var mucrBuilder = new StringBuilder();
            var chiefAirportCode = ChiefAirportCodeHelper.GetChiefAirportCode(agentInventory.Airport.IataPortCode);
            mucrBuilder.Append(chiefAirportCode);
            mucrBuilder.Append(agentInventory.Shed.Code);
            FormatAirWaybill(agentInventory, mucrBuilder);
            return mucrBuilder.ToString();
        }

        /// <summary>
        /// If there is a house number it is appended, followed by the split reference unpadded if
        /// one exists. With no house number, a split reference is left-padded with spaces to 10
        /// characters and the method returns. For example, prefix 125, master 11112222 and split A,
        /// with no house, gives 12511112222 followed by nine spaces and A.
        /// </summary>
        private static void FormatAirWaybill(IAgentInventory agentInventory, StringBuilder sb)
        {
            sb.Append(agentInventory.AirWaybillPrefix);
            sb.Append(agentInventory.AirWaybillMaster);
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
                sb.Append(agentInventory.AirWaybillHouse);
            else if (!string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference))
            {
                sb.Append(agentInventory.AirWaybillSplitReference.PadLeft(10, ' '));
                return;
            }

            if (!string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference))
                sb.Append(agentInventory.AirWaybillSplitReference);
        }

        /// <summary>
        /// Nothing is changed unless the user confirms. After that, the inventory link, the package
        /// count, the arrival transport fields, the goods location, the MUCR, MAWB and HAWB
        /// previous documents, and possibly the badge are set in turn.
        /// </summary>
        private void DoUpdateCdsDeclarationFromAgentInventory(IAgentInventory agentInventory, string mucr, CdsDeclarationViewObject viewObject)
        {
            if (!UserConfirmsUpdate(Resources.UpdateCdsDeclarationFromAgentInventoryCaption, Resources.UpdateCdsDeclarationFromAgentInventoryMessage, Resources.UpdateCdsDeclarationFromAgentInventoryInstruction))
                return;

            viewObject.WrappedEntity.AssociatedAgentInventory = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(agentInventory);
            viewObject.TotalPackages = agentInventory.PiecesExpected;
            viewObject.TransportIdentityOnArrival = SetTransportIdentityOnArrival(agentInventory);
            // Fixed transport type code written whenever the inventory path is applied, replacing
            // any earlier value.
            viewObject.TransportTypeOnArrival = 40;
            PopulateGoodsLocation(viewObject, agentInventory);
            UpsertMucrPreviousDocument(viewObject, mucr);

            var mawb = BuildMasterAirwaybillFromInventoryDetails(agentInventory);
            UpsertMawbPreviousDocument(viewObject, mawb);

            // The HAWB document is only added or updated when the inventory has a house number; an
            // existing HAWB entry is left as it is otherwise.
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
                UpsertHawbPreviousDocument(viewObject, agentInventory.AirWaybillHouse);

            SetAgentBadgeOnDeclaration(viewObject, agentInventory);
        }

        /// <summary>
        /// Only the first three characters of the current badge are compared with the nominated
        /// agent code. For example, "ABC XYZ" is compared as "ABC"; an agent code of DEF differs,
        /// so the badge becomes "DEF " followed by the location's IATA port code.
        /// </summary>
        private void SetAgentBadgeOnDeclaration(CdsDeclarationViewObject viewObject, IAgentInventory agentInventory)
        {
            var agentInventoryBadgeCode = agentInventory.NominatedAgent.Code;
            var existingBadgeCode = viewObject.BadgeCode == null || viewObject.BadgeCode.Length < 3 ? viewObject.BadgeCode : viewObject.BadgeCode.Substring(0, 3);
            if (agentInventoryBadgeCode != existingBadgeCode)
            {
                // The flag is set before the location lookup, so it stays set even when no
                // location is found and the badge is left unchanged.
                viewObject.DoNotGenerateLocalReferenceNumber = true;
                var location = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", new object[] {agentInventory.NominatedAgent.UnLocationId});
                if (location == null)
                {
                    Logger.Warn(x => x.Message("Unable to obtain Location with Agent Nominated code: [{0}] ", agentInventoryBadgeCode));
                    return;
                }

                var newBadgeCode = agentInventoryBadgeCode + " " + location.IataPortCode;
                viewObject.BadgeCode = newBadgeCode;
            }
        }

        /// <summary>
        /// Updates the first previous document with category Z and type 703 (compared ignoring
        /// case), or adds a new one. Later duplicates are not touched.
        /// </summary>
        private void UpsertHawbPreviousDocument(CdsDeclarationViewObject viewObject, string hawb)
        {
            var existingHawb = viewObject.PreviousDocuments.FirstOrDefault(x => "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase) && "703".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase));
            if (existingHawb != null)
                existingHawb.Reference = hawb;
            else
                AddPreviousDocument(viewObject, hawb, "Z", "703");
        }

        /// <summary>
        /// Joins prefix and master with a hyphen, for example 125 and 11112222 give 125-11112222.
        /// It differs from the MUCR form, which has no hyphen.
        /// </summary>
        private string BuildMasterAirwaybillFromInventoryDetails(IAgentInventory agentInventory)
        {
            var mawbBuilder = new StringBuilder();
            mawbBuilder.Append(agentInventory.AirWaybillPrefix).Append("-").Append(agentInventory.AirWaybillMaster);
            return mawbBuilder.ToString();
        }

        /// <summary>
        /// Same upsert rule as the HAWB, for category Z and type 740.
        /// </summary>
        private void UpsertMawbPreviousDocument(CdsDeclarationViewObject viewObject, string mawb)
        {
            var existingMawb = viewObject.PreviousDocuments.FirstOrDefault(x => "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase) && "740".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase));
            if (existingMawb != null)
                existingMawb.Reference = mawb;
            else
                AddPreviousDocument(viewObject, mawb, "Z", "740");
        }

        /// <summary>
        /// The goods location is looked up by the inventory's shed as its default. If none is
        /// found, all four goods-location fields keep their previous values.
        /// </summary>
        private void PopulateGoodsLocation(CdsDeclarationViewObject viewObject, IAgentInventory agentInventory)
        {
            var goodsLocation = m_LookupService.GetSingleLookup<ICdsGoodsLocationLookup>("[DefaultShedID] ='{0}'", new object[] {agentInventory.Shed.Id});
            if (goodsLocation == null)
                return;

            viewObject.GoodsLocationCountry = goodsLocation.GoodsLocationCountry;
            viewObject.GoodsLocationQualifier = goodsLocation.GoodsLocationQualifier;
            viewObject.GoodsLocationDetail = goodsLocation.GoodsLocation;
            viewObject.GoodsLocationType = goodsLocation.GoodsLocationType;
        }

        /// <summary>
        /// Concatenates carrier code and flight number with no separator, then a space, then the
        /// date. For example, carrier XY and flight 123 give "XY123 " followed by the date. A
        /// missing carrier or flight number is skipped.
        /// </summary>
        private string SetTransportIdentityOnArrival(IAgentInventory agentInventory)
        {
            var transportIdentityBuilder = new StringBuilder();
            if (agentInventory.Carrier != null)
                transportIdentityBuilder.Append(agentInventory.Carrier.Code);
            if (!string.IsNullOrEmpty(agentInventory.FlightNumber))
            {
                transportIdentityBuilder.Append(agentInventory.FlightNumber);
                transportIdentityBuilder.Append(" ");
            }
            transportIdentityBuilder.Append(FormatFlightDate(agentInventory.FlightDate));

            return transportIdentityBuilder.ToString();
        }

        /// <summary>
        /// Returns null when there is no date, which appends nothing. The month abbreviation comes
        /// from the current culture and is then uppercased.
        /// </summary>
        private string FormatFlightDate(DateTime? agentInventoryFlightDate)
        {
            if (!agentInventoryFlightDate.HasValue)
                return null;

            return agentInventoryFlightDate.Value.ToString("dd MMM yyyy").ToUpper();
        }

        /// <summary>
        /// Same upsert rule for category Z and type MCR. Both update paths use it, so the job's UCR
        /// can replace an MCR entry set earlier from an inventory.
        /// </summary>
        private void UpsertMucrPreviousDocument(CdsDeclarationViewObject viewObject, string inventoryReference)
        {
            var existingMucr = viewObject.PreviousDocuments.FirstOrDefault(x => "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase) && "MCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase));
            if (existingMucr != null)
                existingMucr.Reference = inventoryReference;
            else
                AddPreviousDocument(viewObject, inventoryReference, "Z", "MCR");
        }

        /// <summary>
        /// Order is one more than the highest existing Order, or 1 when there are none; existing
        /// orders 1 and 3 give 4. The new entity is attached through AddSubordinate so it appears
        /// in PreviousDocuments.
        /// </summary>
        private void AddPreviousDocument(CdsDeclarationViewObject viewObject, string reference, string category, string type)
        {
            var previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            previousDocument.Category = category;
            previousDocument.Type = type;
            previousDocument.Reference = reference;
            previousDocument.Order = viewObject.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
            viewObject.AddSubordinate<PreviousDocumentViewObject, ICdsPreviousDocument>(previousDocument);
        }

        private void DoUpdateDeclarationFromJobHeader(CdsDeclarationViewObject viewObject, IJobHeader jobHeader)
        {
            if (!IsJobTypeOfInterest(jobHeader))
            {
                Logger.Debug(x => x.Message("Job is not of type Ocean Import or Road Import. Nothing to Update."));
                return;
            }

            // The UCR is only written when the job has one and no declaration in the last year
            // already uses it as MasterUcr.
            var shouldUpdateUcn = !string.IsNullOrEmpty(jobHeader.UniqueConsignmentReference) && !IsInventoryReferenceAlreadySatisfiedByAnotherDeclaration(jobHeader.UniqueConsignmentReference);
            // If packages already match and there is no UCR to write, the user is not asked
            // anything.
            if (JobPackagesMatchCdsDeclarationPackages(jobHeader.Packages, viewObject.TotalPackages) && !shouldUpdateUcn)
                return;

            if (!UserConfirmsUpdate(Resources.UpdateDeclarationCaption, Resources.UpdateDeclarationFromJobQuestion, Resources.UpdateDeclarationFromJobDetailedQuestion))
                return;

            DoUpdateCdsDeclarationFromJob(jobHeader, viewObject, shouldUpdateUcn);
        }

        /// <summary>
        /// Shows a two-button command dialog; only the result 502, the do-not-update button, counts
        /// as refusal. Any other result is taken as confirmation.
        /// </summary>
        private bool UserConfirmsUpdate(string title, string instruction, string messageText)
        {
            var messageBoxResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                                    {
                                                                            WindowTitle = title,
                                                                            MainInstruction = instruction,
                                                                            MessageText = messageText,
                                                                            Buttons = new[]
                                                                                      {
                                                                                              new CustomDialogButton(501, Resources.UpdateDeclarationButtonCaption),
                                                                                              new CustomDialogButton(502, Resources.DoNotUpdateDeclarationButtonCaption)
                                                                                      },
                                                                            UseCommandButtons = true
                                                                    });


            if (messageBoxResult == 502)
                return false;

            return true;
        }

        /// <summary>
        /// The package count is always copied, even when it already matched and only the UCR
        /// triggered the update.
        /// </summary>
        private void DoUpdateCdsDeclarationFromJob(IJobHeader jobHeader, CdsDeclarationViewObject viewObject, bool shouldUpdateUcn)
        {
            viewObject.TotalPackages = jobHeader.Packages;
            if (shouldUpdateUcn)
                UpsertMucrPreviousDocument(viewObject, jobHeader.UniqueConsignmentReference);
        }

        /// <summary>
        /// A job without a package count counts as a match, so it never triggers an update by
        /// itself. A declaration without a count is read as 0 for the comparison, but still fails
        /// the final HasValue check: job 0 against declaration null gives false.
        /// </summary>
        private bool JobPackagesMatchCdsDeclarationPackages(int? jobPackages, int? declarationPackages)
        {
            if (!jobPackages.HasValue)
                return true;
            var jobPackagesValue = jobPackages.Value;
            var declarationPackagesValue = declarationPackages.GetValueOrDefault();
            if (jobPackagesValue != declarationPackagesValue)
                return false;
            return jobPackages.HasValue == declarationPackages.HasValue;
        }

        /// <summary>
        /// A null header is rejected; otherwise the job type must equal one of two fixed
        /// identifiers.
        /// </summary>
        private bool IsJobTypeOfInterest(IJobHeader jobHeader)
        {
            if (jobHeader == null)
                return false;

            return jobHeader.JobTypeId == new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD") || jobHeader.JobTypeId == new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4");
        }

        #endregion
    }
}
