/*
 * Keeps CFSP summary records in step with customs declarations: a frontier summary for SFD, IFD or
 * ICR declarations, a supplementary summary tying an ISD or ISW declaration to a frontier summary,
 * or an orphaned supplementary summary when no frontier can be found. GenerateCfspSummary reads
 * the declaration type, CPC and any OLI record, then routes to a frontier or supplementary path.
 * Each path requires trader defaults that are CFSP authorised and require an FSD, then reads the
 * existing record to choose create or update. The create and update methods repeat the licence
 * check and raise validation faults on duplicate or missing records; other entry points build FSD
 * reports, list unreported declarations and link them to an FSD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.LicenseCheck;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    /// <summary>
    /// Keeps no per-call state: the only fields are the injected dependencies and a linking client
    /// created on first use. Most operations receive the licence checker as a parameter and run it
    /// against m_DataProvider.
    /// </summary>
    internal class CfspDeclarationServiceImpl
    {
        #region Private Consts

        /// <summary>
        /// Declaration type codes compared with the values from GetDeclarationType and
        /// DeclarationType; the methods below group SFD, IFD and ICR as frontier types and ISD and
        /// ISW as supplementary types.
        /// </summary>
        private const string OliDeclarationType = "OLI";

        private const string FsdDeclarationType = "FSD";

        private const string IfdDeclarationType = "IFD";

        private const string SfdDeclarationType = "SFD";

        private const string IcrDeclarationType = "ICR";

        private const string IsdDeclarationType = "ISD";

        private const string IswDeclarationType = "ISW";

        #endregion Private Consts

        #region Private Fields

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Source and store of every declaration and CFSP summary record used here; it is also the
        /// argument passed to each CheckEnabledForCfsp call.
        /// </summary>
        private readonly IDeclarationDataProvider m_DataProvider;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient; //lazily populated

        #endregion Private Fields

        #region Private Static Fields
        /// <summary>
        /// Resolved once per type: inside a static field initializer the current method is the type
        /// initializer, so DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region Private Properties

        /// <summary>
        /// Creates the entity linking client on first access and keeps it in the backing field.
        /// GetFrontierSummaryForSupplementaryDeclaration uses this cached client, while
        /// GetAuthorisedTraderDefaultDataForOrphanedSupplementaryDeclaration asks the factory for
        /// its own.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient { get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); } }

        #endregion Private Properties

        #region Constructor

        /// <summary>
        /// Stores the dependencies as given; a missing one only shows up when a method first uses
        /// it.
        /// </summary>
        public CfspDeclarationServiceImpl(ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider, IDeclarationDataProvider dataProvider)
        {
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Gets the fsd declaration by FSD declaration ID.
        /// </summary>
        /// <param name="fsdDeclarationId">The fsd declaration id.</param>
        /// <param name="licenseChecker"></param>
        /// <returns></returns>
        public List<FsdDeclarationReportRowDto> GetFsdDeclarationReport(Guid fsdDeclarationId, ILicenseChecker licenseChecker)
        {
            // The licence check runs first, so an unlicensed caller gets NotLicencedFault even for
            // an unknown ID. Only after that is the declaration type checked.
            CheckLicencedForCfsp(licenseChecker);
            CheckFsdDeclarationExists(fsdDeclarationId);

            // Each report row from the data provider is mapped to its DTO with ToDto, keeping
            // provider order. If the provider returns no rows, the result is an empty list rather
            // than a fault.
            return m_DataProvider.GetFsdDeclarationReportRows(fsdDeclarationId)
                .Select(fsdDeclarationReportRow => fsdDeclarationReportRow.ToDto())
                .ToList();
        }

        /// <summary>
        /// A null, empty or non-FSD type counts as not found. It raises a DeclarationNotFoundFault
        /// whose message is also the fault reason. The comparison ignores case under the current
        /// culture, so a stored type of 'fsd' also passes.
        /// </summary>
        private void CheckFsdDeclarationExists(Guid fsdDeclarationId)
        {
            var declarationType = m_DataProvider.GetDeclarationType(fsdDeclarationId);

            if (string.IsNullOrEmpty(declarationType) || !declarationType.Equals(FsdDeclarationType, StringComparison.CurrentCultureIgnoreCase))
            {
                var fault = new DeclarationNotFoundFault { Message = "FSD Declaration not found" };
                throw new FaultException<DeclarationNotFoundFault>(fault, fault.Message);
            }
        }

        /// <summary>
        /// The create and update methods return null or nothing when unlicensed; this check instead
        /// throws a NotLicencedFault that lists LicenceType.CFSP as the missing feature.
        /// </summary>
        private void CheckLicencedForCfsp(ILicenseChecker licenseChecker)
        {
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                var fault = new NotLicencedFault
                {
                    Message = "User is not licenced for CFSP",
                    UnlicencedFeatures = { LicenceType.CFSP }
                };

                throw new FaultException<NotLicencedFault>(fault, fault.Message);
            }
        }

        /// <summary>
        /// Create a CFSP Supplementary Summary.
        /// Supports WMS20B57888-06-02-02 
        /// </summary>
        /// <returns></returns>
        internal ICfspSupplementarySummary CreateCfspSupplementarySummary(
            ICfspSupplementarySummary cfspSupplementarySummaryToCreate,
            ILicenseChecker licenseChecker)
        {
            // An unlicensed caller gets null rather than a fault, and this happens before the
            // input is looked at. Callers therefore cannot read null as an input error.
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return null;
            }

            if (cfspSupplementarySummaryToCreate == null)
            {
                Logger.Error(x => x.Message("Error: Input dto for CreateCfspSupplementarySummaryRequest is null"));
                throw new InvalidOperationException("Error: Input dto for CreateCfspSupplementarySummaryRequest is null");
            }

            Logger.Debug(x => x.Message("Received request to create CfspSupplementarySummary with Declaration Id [{0}]", cfspSupplementarySummaryToCreate.DeclarationId));

            var declarationType = m_DataProvider.GetDeclarationType(cfspSupplementarySummaryToCreate.DeclarationId);

            // Only ISD and ISW declarations get a supplementary summary. Array Contains uses
            // exact, case-sensitive equality here. Any other type, or a declaration with no type,
            // returns null without a fault.
            if (string.IsNullOrEmpty(declarationType) || !(new[] { IsdDeclarationType, IswDeclarationType }).Contains(declarationType))
            {
                Logger.Debug("The Declaration is not Cfsp");
                return null;
            }

            Logger.Debug("Invoking Declaration data provider to update CfspFrontierSummary");

            // Check to see if summary is created already
            var fetchedCfspSupplementarySummary = m_DataProvider.GetSupplementarySummaryFromDeclaration(cfspSupplementarySummaryToCreate.DeclarationId);
            // A second summary for the same declaration is refused with a
            // CfspSupplementarySummaryValidationFault that carries the logged message as its
            // single validation error.
            if (fetchedCfspSupplementarySummary != null)
            {
                var errorMessage = string.Format("A CFSP supplementary summary with Declaration Id [{0}] already exists", cfspSupplementarySummaryToCreate.DeclarationId);
                Logger.Error(x => x.Message(errorMessage));
                throw new FaultException<CfspSupplementarySummaryValidationFault>(new CfspSupplementarySummaryValidationFault { ValidationErrors = new List<string> { errorMessage } });
            }

            // The frontier is resolved again here, so any CfspFrontierSummaryId already on the
            // input is replaced by the one found. A missing frontier is a validation fault rather
            // than a null result, so declarations without a frontier are handled by
            // CreateCfspOrphanedSupplementarySummary instead.
            var fetchedCFSPFrontierSummary = GetFrontierSummaryForSupplementaryDeclaration(cfspSupplementarySummaryToCreate.DeclarationId);

            if (fetchedCFSPFrontierSummary == null)
            {
                string error = string.Format("CFSP Frontier Summary record does not exist for Supplementary Declaration with ID [{0}]", cfspSupplementarySummaryToCreate.DeclarationId);
                var fault = new CfspFrontierSummaryValidationFault();
                fault.ValidationErrors = new string[] { error };
                throw new FaultException<CfspFrontierSummaryValidationFault>(fault);
            }
            // Only ISD takes its reporting due time from the frontier's tax point date. The check
            // is an exact string match, and for ISW ReportingDueTime keeps whatever value the
            // caller set.
            if (declarationType == IsdDeclarationType)
            {
                cfspSupplementarySummaryToCreate.ReportingDueTime = fetchedCFSPFrontierSummary.TaxPointDate;
            }

            cfspSupplementarySummaryToCreate.CfspFrontierSummaryId = fetchedCFSPFrontierSummary.Id;

            var cfspSupplementarySummary = m_DataProvider.CreateCfspSupplementarySummary(cfspSupplementarySummaryToCreate);

            // The count is refreshed after the insert so that it includes the new summary. It uses
            // the frontier ID on the returned record.
            m_DataProvider.RefreshCfspFrontierSummarySupplementaryDeclarationCount(cfspSupplementarySummary.CfspFrontierSummaryId);

            return cfspSupplementarySummary;
        }

        /// <summary>
        /// Creates an orphan record whose ID is the declaration ID itself, for ISD or ISW
        /// declarations that have no frontier. It is called from the OLI and non-OLI orphan
        /// maintain paths and returns silently when unlicensed.
        /// </summary>
        private void CreateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary domainObject, ILicenseChecker licenseChecker)
        {
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return;
            }

            Logger.Debug(x => x.Message("Received request to create CfspOrphanedSupplementarySummary with Declaration Id [{0}]", domainObject.Id));

            var declarationType = m_DataProvider.GetDeclarationType(domainObject.Id);

            // Other types, or no type, are skipped with a debug log, matching the type rule in
            // CreateCfspSupplementarySummary.
            if (string.IsNullOrEmpty(declarationType) ||
                !(new[] { IsdDeclarationType, IswDeclarationType }).Contains(declarationType))
            {
                Logger.Debug("The Declaration is not a CFSP Supplementary Declaration type");
                return;
            }

            // Check to see if orphaned summary is created already
            var orphanedSupplementary = m_DataProvider.GetOrphanedSupplementarySummaryFromDeclaration(domainObject.Id);
            // An orphan that already exists for this declaration is a validation fault, so updates
            // to an orphan must go through UpdateCfspOrphanedSupplementarySummary or the data
            // provider.
            if (orphanedSupplementary != null)
            {
                var errorMessage = string.Format("A CFSP orphaned supplementary summary with Declaration Id [{0}] already exists", domainObject.Id);
                Logger.Error(x => x.Message(errorMessage));
                throw new FaultException<CfspSupplementarySummaryValidationFault>(new CfspSupplementarySummaryValidationFault { ValidationErrors = new List<string> { errorMessage } });
            }

            // An existing regular supplementary summary takes precedence: the orphan is skipped
            // with a warning instead of a fault, so this path does not add an orphan beside a
            // supplementary summary.
            var cpSupplementarySummary = m_DataProvider.GetCfspSupplementarySummaryByDeclarationId(domainObject.Id);
            if (cpSupplementarySummary != null)
            {
                Logger.Warn(x => x.Message(string.Format("Cannot create CFSP orphaned supplementary summary because a CFSP supplementary summary with Declaration Id [{0}] exists", domainObject.Id)));
                return;
            }

            Logger.Debug("Invoking Declaration data provider to create CfspOrphanedSupplementarySummary");
            m_DataProvider.CreateCfspOrphanedSupplementarySummary(domainObject);
        }

        /// <summary>
        /// Create a CFSP Declaration Frontier Summary.
        /// Supports WMS20B57888-06-01-02
        /// </summary>
        /// <returns></returns>
        internal ICfspDeclarationFrontierSummary CreateCfspFrontierSummary(
            ICfspDeclarationFrontierSummary domainObject,
            ILicenseChecker licenseChecker)
        {
            // Returns null when unlicensed, and also returns null for declarations that fail
            // IsCfspFrontierDeclaration.
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return null;
            }

            Logger.Debug(x => x.Message("Received request to create CfspFrontierSummary for Declaration Id [{0}]", domainObject.Id));

            // IsCfspFrontierDeclaration reads the type again and, for IFD, OLI and ICR, the CPC. A
            // record can therefore pass the checks in GenerateFrontierCfspSummary and still get
            // null here if its CPC does not require a supplementary declaration.
            if (!IsCfspFrontierDeclaration(domainObject.DeclarationId))
            {
                Logger.Debug("The Declaration is not Cfsp");
                return null;
            }

            Logger.Debug("Invoking Declaration data provider to create CfspFrontierSummary");

            // Check to see if summary is created already
            var declarationDetails = m_DataProvider.GetCfspDeclarationFrontierSummary(domainObject.DeclarationId);
            // Duplicates are detected by DeclarationId, the same key MaintainCfspFrontierSummary
            // uses to choose between create and update.
            if (declarationDetails != null)
            {
                var errorMessage = string.Format("A CFSP Frontier Summary record with Declaration Id [{0}] already exists", domainObject.DeclarationId);
                Logger.Error(x => x.Message(errorMessage));
                throw new FaultException<CfspFrontierSummaryValidationFault>(new CfspFrontierSummaryValidationFault { ValidationErrors = new List<string> { errorMessage } });
            }

            return m_DataProvider.CreateCfspDeclarationFrontierSummary(domainObject);
        }

        /// <summary>
        /// Checks the type of the declaration.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <returns></returns>
        private bool IsCfspFrontierDeclaration(Guid declarationId)
        {
            // SFD always qualifies. IFD, OLI and ICR qualify only when their CPC lookup says a
            // supplementary declaration is required. Every other type, and a null or empty type,
            // does not qualify. The comparisons here are exact and case-sensitive.
            var declarationType = m_DataProvider.GetDeclarationType(declarationId);

            if (string.IsNullOrEmpty(declarationType))
            {
                return false;
            }

            if (declarationType == SfdDeclarationType)
            {
                return true;
            }

            if (new[] { IfdDeclarationType, OliDeclarationType, IcrDeclarationType }.Contains(declarationType))
            {
                // The declaration's CPC code is formatted into the 'Code = ...' filter, and
                // IsSdiRequired is read from the single lookup result.
                var cpc = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", m_DataProvider.GetDeclarationCpc(declarationId));

                if (cpc.IsSdiRequired)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Generates the CFSP summary.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <param name="licenseChecker">The license checker.</param>
        internal void GenerateCfspSummary(Guid declarationId, ILicenseChecker licenseChecker)
        {
            // Returns without doing anything when unlicensed; nothing is generated or cleaned up
            // in that case.
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return;
            }

            // The declaration counts as OLI when the data provider returns an offline import
            // record for its ID. That record later supplies the authorised trader and the
            // acceptance time.
            var offlineImportDeclaration = GetOli(declarationId);

            var isOliFrontier = offlineImportDeclaration != null;
            // The CPC lookup and type are loaded once before routing and attached to an
            // IDeclarationDetails entity. Downstream methods then read type and CPC from that
            // entity instead of querying again.
            var cpc = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", m_DataProvider.GetDeclarationCpc(declarationId));

            var declarationType = m_DataProvider.GetDeclarationType(declarationId);
            var declaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationDetails>(declarationId);
            declaration.DeclarationType = declarationType;
            declaration.CpcCode = cpc;

            // Frontier route: an OLI with no declaration type, or a type of SFD, IFD or ICR in any
            // letter case. For example, type 'ifd' with an OLI record goes to
            // GenerateOliFrontierCfspSummary, and the same type without one goes to
            // GenerateFrontierCfspSummary.
            if ((isOliFrontier && string.IsNullOrEmpty(declarationType)) ||
                new[] { SfdDeclarationType, IfdDeclarationType, IcrDeclarationType }.Any(x => x.Equals(declarationType, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (isOliFrontier)
                {
                    GenerateOliFrontierCfspSummary(declaration, licenseChecker, offlineImportDeclaration);
                    return;
                }

                GenerateFrontierCfspSummary(declaration, licenseChecker);
                return;
            }

            // Supplementary route: ISD or ISW in any letter case, split the same way by whether an
            // OLI exists. Any other type, such as FSD or OLI, falls through and nothing is
            // generated.
            if (new[] { IsdDeclarationType, IswDeclarationType }.Any(x => x.Equals(declarationType, StringComparison.InvariantCultureIgnoreCase)))
            {
                if (isOliFrontier)
                {
                    GenerateOliSupplementaryCfspSummary(offlineImportDeclaration, licenseChecker);
                    return;
                }

                GenerateSupplementaryCfspSummary(declaration, licenseChecker);
            }
        }

        private void GenerateOliSupplementaryCfspSummary(IOfflineImportDeclaration oliDeclaration, ILicenseChecker licenseChecker)
        {
            // Passing false removes any frontier summary stored under this declaration's ID,
            // because the OLI is now treated as a supplementary. This happens before the frontier
            // is looked up.
            CleanupExistingOliLinkedCfspData(oliDeclaration, false);

            var frontier = GetFrontierSummaryForSupplementaryDeclaration(oliDeclaration.Id);

            // With no frontier found either directly or through the job, the OLI becomes an
            // orphan, provided its authorised trader passes the defaults checks.
            if (frontier == null)
            {
                // Generate orphan
                GenerateOliOrphanedSupplementaryCfspSummary(oliDeclaration, licenseChecker);
                return;
            }

            MaintainCfspSupplementarySummary(oliDeclaration, licenseChecker, frontier);
        }

        /// <summary>
        /// Maintains the CFSP supplementary summary.
        /// </summary>
        /// <param name="oliDeclaration">The oli declaration.</param>
        /// <param name="licenseChecker">The license checker.</param>
        /// <param name="frontier">The frontier.</param>
        private void MaintainCfspSupplementarySummary(IOfflineImportDeclaration oliDeclaration, ILicenseChecker licenseChecker, ICfspDeclarationFrontierSummary frontier)
        {
            //was an orphan summary originally?
            var updating = false;
            // An existing supplementary summary means this is an update. Otherwise a fresh entity
            // is built and passed to CreateCfspSupplementarySummary, which checks the type and
            // frontier again.
            var summary = m_DataProvider.GetSupplementarySummaryFromDeclaration(oliDeclaration.Id);
            if (summary != null)
            {
                updating = true;
            }
            else
            {
                //was just a frontier summary originally
                summary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspSupplementarySummary>();
            }

            summary.DeclarationId = oliDeclaration.Id;
            summary.CfspFrontierSummaryId = frontier.Id;
            // This OLI overload sets the acceptance date from the OLI and leaves
            // BranchReferenceCode untouched. The Guid overload sets the branch reference instead.
            summary.ReportingAcceptanceDate = oliDeclaration.AcceptanceTime;

            if (updating)
            {
                UpdateCfspSupplementarySummary(summary, licenseChecker);
            }
            else
            {
                CreateCfspSupplementarySummary(summary, licenseChecker);
            }
        }

        /// <summary>
        /// Generates the OLI orphaned supplementary CFSP summary.
        /// </summary>
        /// <param name="oliDeclaration">The oli declaration.</param>
        /// <param name="licenseChecker">The license checker.</param>
        private void GenerateOliOrphanedSupplementaryCfspSummary(IOfflineImportDeclaration oliDeclaration, ILicenseChecker licenseChecker)
        {
            // An OLI without an authorised trader gets no orphan. The trader's defaults must also
            // pass FindAuthorisedAccountDeclarationDefaults, although only the trader ID from the
            // OLI is stored.
            if (!oliDeclaration.AuthorisedTraderId.HasValue)
            {
                Logger.Debug("Oli declaration does not have authorised trader set");
                return;
            }

            var authorisedTraderDefaultData = FindAuthorisedAccountDeclarationDefaults(oliDeclaration.AuthorisedTraderId.Value);
            if (authorisedTraderDefaultData == null)
            {
                return;
            }

            bool isUpdate = false;
            // An existing orphan for this declaration turns the call into an update, which avoids
            // the duplicate fault in CreateCfspOrphanedSupplementarySummary.
            var orphanSummary = m_DataProvider.GetOrphanedSupplementarySummaryFromDeclaration(oliDeclaration.Id);

            if (orphanSummary == null)
            {
                orphanSummary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspOrphanedSupplementarySummary>();
            }
            else
            {
                isUpdate = true;
            }

            orphanSummary.AuthorisedTraderId = oliDeclaration.AuthorisedTraderId.Value;
            orphanSummary.Id = oliDeclaration.Id;
            // The reporting due time and the acceptance date both come from the OLI acceptance
            // time, and the orphan's ID is the declaration ID.
            orphanSummary.ReportingDueTime = oliDeclaration.AcceptanceTime;

            orphanSummary.ReportingAcceptanceDate = oliDeclaration.AcceptanceTime;

            // Updates go through the transactional UpdateCfspOrphanedSupplementarySummary, which
            // performs no licence check. Creates go through the licence-checked create method.
            if (isUpdate)
            {
                UpdateCfspOrphanedSupplementarySummary(orphanSummary);
            }
            else
            {
                CreateCfspOrphanedSupplementarySummary(orphanSummary, licenseChecker);
            }
        }

        /// <summary>
        /// Updates the CFSP orphaned supplementary summary.
        /// </summary>
        /// <param name="summary">The summary.</param>
        internal void UpdateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary summary)
        {
            // Wraps the single provider update in a TransactionScope. If the update throws,
            // Complete is skipped and disposing the scope rolls back work enlisted in it. No
            // licence check is made here.
            using (var transactionScope = new TransactionScope())
            {
                m_DataProvider.UpdateCfspOrphanedSupplementarySummary(summary);
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Generates the OLI frontier CFSP summary.
        /// </summary>
        /// <param name="details">The details.</param>
        /// <param name="licenseChecker">The license checker.</param>
        /// <param name="oliDeclaration">The oli declaration.</param>
        private void GenerateOliFrontierCfspSummary(IDeclarationDetails details, ILicenseChecker licenseChecker, IOfflineImportDeclaration oliDeclaration)
        {
            // For IFD, only a CPC code starting with "06" qualifies. An OLI IFD with no CPC at all
            // is allowed through here, whereas GenerateFrontierCfspSummary stops it.
            if (details.DeclarationType == IfdDeclarationType)
            {
                if (details.CpcCode != null && !details.CpcCode.Code.StartsWith("06"))
                {
                    Logger.Debug("IFD declaration is not CFSP");
                    return;
                }
            }

            if (!oliDeclaration.AuthorisedTraderId.HasValue)
            {
                Logger.Debug("Oli declaration does not have authorised trader set");
                return;
            }

            // The defaults act only as a gate here: the frontier summary stores the OLI's own
            // trader ID and no branch reference.
            var authorisedAccountDeclarationDefaults = FindAuthorisedAccountDeclarationDefaults(oliDeclaration.AuthorisedTraderId.Value);
            if (authorisedAccountDeclarationDefaults == null)
            {
                return;
            }

            // Any supplementary or orphaned summary left from when this OLI was a supplementary is
            // removed before the frontier summary is written.
            CleanupExistingOliLinkedCfspData(oliDeclaration, true);
            // The OLI acceptance time becomes the frontier's tax point date. The branch reference
            // is passed as null, which replaces any existing value on update.
            MaintainCfspFrontierSummary(details.Id, oliDeclaration.AuthorisedTraderId.Value, licenseChecker, oliDeclaration.AcceptanceTime, null);
        }

        /// <summary>
        /// Cleanups the existing OLI linked CFSP data.
        /// </summary>
        /// <param name="oliDeclaration">The oli declaration.</param>
        /// <param name="isFrontierOli">if set to <c>true</c> [is frontier oli].</param>
        private void CleanupExistingOliLinkedCfspData(IOfflineImportDeclaration oliDeclaration, bool isFrontierOli)
        {
            // Frontier OLI: a supplementary summary, if present, is deleted and the method
            // returns, so an orphan is deleted only when no supplementary summary exists. For
            // example, if both exist, only the supplementary is deleted in this call.
            if (isFrontierOli)
            {
                Logger.Debug(x => x.Message("Checking for existing CFSP Supplementary summary records linked to OLI"));
                var existingSummaryForSupplementary = m_DataProvider.GetCfspSupplementarySummaryByDeclarationId(oliDeclaration.Id);
                if (existingSummaryForSupplementary != null)
                {
                    Logger.Debug(x => x.Message(string.Format("Found CFSP Supplementary Summary record linked with OLI Declaration ID [{0}]. Looks like this OLI has changed Declaration Sub-Type so deleting this supplementary...", oliDeclaration.Id)));
                    m_DataProvider.DeleteCfspSupplementarySummary(existingSummaryForSupplementary.CfspSupplementarySummaryId);
                    return;
                }

                var existingOrphanedSummaryForSupplementary = m_DataProvider.GetCfspOrphanedSupplementarySummaryByDeclarationId(oliDeclaration.Id);
                if (existingOrphanedSummaryForSupplementary != null)
                {
                    Logger.Debug(x => x.Message(string.Format("Found CFSP Orphaned Supplementary Summary record linked with OLI Declaration ID [{0}]. Looks like this OLI has changed Declaration Sub-Type so deleting this supplementary...", oliDeclaration.Id)));
                    m_DataProvider.DeleteCfspOrphanedSupplementarySummary(existingOrphanedSummaryForSupplementary.CfspOrphanedSupplementarySummaryId);
                    return;
                }
            }
            else
            {
                // Supplementary OLI: only a frontier summary stored under the OLI's own
                // declaration ID is removed.
                Logger.Debug(x => x.Message("Checking for existing CFSP Frontier summary records linked to OLI"));
                var existingFrontiersummary = m_DataProvider.GetCfspDeclarationFrontierSummary(oliDeclaration.Id);
                if (existingFrontiersummary != null)
                {
                    Logger.Debug(x => x.Message(string.Format("Found CFSP Frontier Summary record linked with OLI Declaration ID [{0}]. Looks like this OLI has changed Declaration Sub-Type so deleting this frontier...", oliDeclaration.Id)));
                    m_DataProvider.DeleteCfspFrontierSummary(existingFrontiersummary.Id);
                }
            }
        }

        /// <summary>
        /// Generates the supplementary CFSP summary.
        /// </summary>
        /// <param name="details">The details.</param>
        /// <param name="licenseChecker">The license checker.</param>
        private void GenerateSupplementaryCfspSummary(IDeclarationDetails details, ILicenseChecker licenseChecker)
        {
            // The frontier is found by direct link or through the job, and its presence decides
            // between a linked supplementary summary and an orphan.
            ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary = GetFrontierSummaryForSupplementaryDeclaration(details.Id);

            if (cfspDeclarationFrontierSummary == null)
            {
                GenerateOrphanedSupplementaryCfspSummary(details, licenseChecker);
                return;
            }

            MaintainCfspSupplementarySummary(details.Id, cfspDeclarationFrontierSummary, licenseChecker);
        }

        /// <summary>
        /// Gets the frontier summary for supplementary declaration.
        /// </summary>
        /// <param name="supplementaryDeclarationId">The supplementary declaration id.</param>
        /// <returns></returns>
        private ICfspDeclarationFrontierSummary GetFrontierSummaryForSupplementaryDeclaration(Guid supplementaryDeclarationId)
        {
            // First tries the link the data provider already knows for this supplementary. The
            // entity linking service is used only when there is no such link.
            var supplementaryLinkedToFrontier = m_DataProvider.GetFrontierSummaryForSupplementaryDeclaration(supplementaryDeclarationId);
            if (supplementaryLinkedToFrontier != null)
            {
                return supplementaryLinkedToFrontier;
            }

            // Looks up the job that the supplementary declaration, identified as an
            // IGbDeclaration, belongs to. No job means no frontier.
            IJobHeader job = EntityLinkingServiceClient.GetJobLinkedToDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(supplementaryDeclarationId));

            if (job == null)
            {
                return null;
            }

            IList<IEntityIdentifier> declarationsLinkedToJob = EntityLinkingServiceClient.GetDeclarationsLinkedToJob(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(job));

            ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummaryData = null;
            // Scans the job's other declarations in the order returned and keeps the first one
            // that has a frontier summary, skipping the supplementary itself. For example, with
            // job declarations [S, A, B] for supplementary S, where only B has a frontier summary,
            // B's summary is used.
            foreach (var declaration in declarationsLinkedToJob.Where(x => x.Id != supplementaryDeclarationId))
            {
                cfspDeclarationFrontierSummaryData = m_DataProvider.GetCfspDeclarationFrontierSummary(declaration.Id);

                if (cfspDeclarationFrontierSummaryData != null)
                {
                    break;
                }
            }

            if (cfspDeclarationFrontierSummaryData == null)
            {
                return null;
            }

            // Returns a fresh entity created for the frontier's declaration ID. ValueInjecter's
            // InjectFrom copies properties from the fetched record by matching name and type, so
            // the fetched object itself is not returned.
            var summary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspDeclarationFrontierSummary>(cfspDeclarationFrontierSummaryData.DeclarationId);
            summary.InjectFrom(cfspDeclarationFrontierSummaryData);
            return summary;
        }

        /// <summary>
        /// Maintains the CFSP supplementary summary.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <param name="frontierDeclarationSummary">The frontier declaration summary.</param>
        /// <param name="licenseChecker">The license checker.</param>
        private void MaintainCfspSupplementarySummary(Guid declarationId, ICfspDeclarationFrontierSummary frontierDeclarationSummary, ILicenseChecker licenseChecker)
        {
            //was an orphan summary originally?
            var updating = false;
            // An existing supplementary summary means this is an update; otherwise a fresh entity
            // goes to the create path.
            var summary = m_DataProvider.GetSupplementarySummaryFromDeclaration(declarationId);
            if (summary == null)
            {
                //was just a frontier summary originally
                summary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspSupplementarySummary>();
            }
            else
            {
                updating = true;
            }

            summary.DeclarationId = declarationId;
            summary.CfspFrontierSummaryId = frontierDeclarationSummary.Id;

            // This overload sets the branch reference from the frontier's trader and the
            // supplementary's AI statements, and leaves ReportingAcceptanceDate untouched.
            summary.BranchReferenceCode = GetBranchReferenceForCfspSupplementarySummary(declarationId, frontierDeclarationSummary);

            if (updating)
            {
                UpdateCfspSupplementarySummary(summary, licenseChecker);
            }
            else
            {
                CreateCfspSupplementarySummary(summary, licenseChecker);
            }
        }

        /// <summary>
        /// Gets the branch reference for cfsp supplementary summary.
        /// </summary>
        /// <param name="supplementaryDeclarationId">The supplementary declaration id.</param>
        /// <param name="associatedFrontierDeclarationSummary">The associated frontier declaration summary.</param>
        /// <returns></returns>
        private string GetBranchReferenceForCfspSupplementarySummary(Guid supplementaryDeclarationId, ICfspDeclarationFrontierSummary associatedFrontierDeclarationSummary)
        {
            // The branch reference is resolved from the frontier's authorised trader, not from the
            // supplementary's parties. Missing defaults, or defaults with no branch references,
            // give null.
            var crmAuthorisedTraderDefaultData = FindAuthorisedAccountDeclarationDefaults(associatedFrontierDeclarationSummary.AuthorisedTraderId);

            if (crmAuthorisedTraderDefaultData == null || crmAuthorisedTraderDefaultData.BranchReferences.Any() == false)
            {
                return null;
            }

            var declarationSummary = m_DataProvider.GetSadHeaderByDeclarationId(supplementaryDeclarationId);
            // The supplementary's own AI statements decide which of that trader's branch
            // references applies.
            return GetConfiguredBranchReferenceAssociatedWithDeclaration(declarationSummary.AiStatements, crmAuthorisedTraderDefaultData.BranchReferences);
        }

        /// <summary>
        /// Gets the OLI.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <returns></returns>
        private IOfflineImportDeclaration GetOli(Guid declarationId)
        {
            // A null result means the declaration has no offline import record, and
            // GenerateCfspSummary treats it as not OLI.
            return m_DataProvider.GetOfflineImportDeclaration(declarationId);
        }

        /// <summary>
        /// Generates the orphaned supplementary CFSP summary.
        /// </summary>
        /// <param name="details">The declaration details.</param>
        /// <param name="licenseChecker">The license checker.</param>
        private void GenerateOrphanedSupplementaryCfspSummary(IDeclarationDetails details, ILicenseChecker licenseChecker)
        {
            //gets data against ID provided or against ID linked to provided SAD 
            var declaration = m_DataProvider.GetSadHeaderByDeclarationId(details.Id);

            // Without trader defaults that pass the CFSP and FSD checks, no orphan is created or
            // updated.
            var authorisedTraderDefaultData = GetAuthorisedTraderDefaultDataForOrphanedSupplementaryDeclaration(details, declaration);
            if (authorisedTraderDefaultData == null)
            {
                return;
            }

            MaintainCfspOrphanedSupplementarySummary(declaration, authorisedTraderDefaultData, licenseChecker);
        }

        /// <summary>
        /// Gets the authorised trader default data for orphaned supplementary declaration.
        /// </summary>
        /// <param name="details">The details.</param>
        /// <param name="declaration">The declaration.</param>
        /// <returns></returns>
        private ICrmDeclarationDefaultData GetAuthorisedTraderDefaultDataForOrphanedSupplementaryDeclaration(IDeclarationDetails details, IDeclarationHeader declaration)
        {
            // An ISD takes its trader defaults from its own record and parties. The type check is
            // an exact, case-sensitive match.
            if (details.DeclarationType.Equals(IsdDeclarationType))
            {
                return GetAuthorisedTraderDefaultDataForC88Declaration(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));
            }

            var entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            // An ISW first looks for its job. With no job, it falls back to its own parties.
            var job = entityLinkingClient.GetJobLinkedToDeclaration(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));
            if (job == null)
            {
                return GetAuthorisedTraderDefaultDataForC88Declaration(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));
            }

            // With a job, the CFSP frontier declaration linked to that job supplies the trader
            // defaults. If none is linked, the ISW falls back to its own parties again.
            var frontierIdentifier = entityLinkingClient.GetCfspFrontierDeclarationLinkedToJob(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(job.Id));

            if (frontierIdentifier == null)
            {
                return GetAuthorisedTraderDefaultDataForC88Declaration(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));
            }

            return GetAuthorisedTraderDefaultDataForC88Declaration(frontierIdentifier);
        }

        /// <summary>
        /// Maintains the CFSP orphaned supplementary summary.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="authorisedTraderDefaults">The authorised trader defaults.</param>
        /// <param name="licenseChecker">The license checker.</param>
        private void MaintainCfspOrphanedSupplementarySummary(IDeclarationHeader declaration, ICrmDeclarationDefaultData authorisedTraderDefaults, ILicenseChecker licenseChecker)
        {
            var updating = false;
            // The orphan is keyed by the declaration ID, so an existing orphan for this
            // declaration turns the call into an update.
            var orphanSummary = m_DataProvider.GetOrphanedSupplementarySummaryFromDeclaration(declaration.Id);

            if (orphanSummary == null)
            {
                orphanSummary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspOrphanedSupplementarySummary>();
            }
            else
            {
                updating = true;
            }

            // Unlike the OLI orphan path, the trader comes from the resolved defaults' AccountId
            // and the due time comes from the declaration's tax point date. No acceptance date is
            // set.
            orphanSummary.AuthorisedTraderId = authorisedTraderDefaults.AccountId;
            orphanSummary.Id = declaration.Id;
            orphanSummary.ReportingDueTime = declaration.TaxPointDate;

            // The branch reference is the first of the trader's configured references that appears
            // among this declaration's AI statements, or null.
            orphanSummary.BranchReferenceCode = GetConfiguredBranchReferenceAssociatedWithDeclaration(declaration.AiStatements, authorisedTraderDefaults.BranchReferences);

            if (updating)
            {
                // Updates here call the data provider directly, without the transaction scope and
                // licence-free wrapper of UpdateCfspOrphanedSupplementarySummary.
                m_DataProvider.UpdateCfspOrphanedSupplementarySummary(orphanSummary);
            }
            else
            {
                CreateCfspOrphanedSupplementarySummary(orphanSummary, licenseChecker);
            }
        }

        /// <summary>
        /// Generates the frontier CFSP summary.
        /// </summary>
        /// <param name="details">The details.</param>
        /// <param name="licenseChecker">The license checker.</param>
        private void GenerateFrontierCfspSummary(IDeclarationDetails details, ILicenseChecker licenseChecker)
        {
            // Type filters before any data is read: an ICR needs a CPC, an IFD needs a CPC
            // starting with "06", and an SFD needs a CPC that requires a supplementary
            // declaration.
            if (details.DeclarationType.Equals(IcrDeclarationType) && details.CpcCode == null)
            {
                Logger.Debug("Could not generate Frontier declaration for ICR with no CPC");
                return;
            }

            if (details.DeclarationType.Equals(IfdDeclarationType))
            {
                if (details.CpcCode == null || !details.CpcCode.Code.StartsWith("06"))
                {
                    Logger.Debug("Frontier declaration is not CFSP");
                    return;
                }
            }

            // No Frontier summary is needed for an SFD whose CPC does not require a supplementary declaration
            if (details.DeclarationType.Equals(SfdDeclarationType))
            {
                if (details.CpcCode == null || !details.CpcCode.IsSdiRequired)
                {
                    Logger.Debug(x => x.Message("Not creating CFSP Frontier Summary record as SFD declaration does not require supplementary declaration"));
                    return;
                }
            }

            var declaration = m_DataProvider.GetSadHeaderByDeclarationId(details.Id);
            // The SAD header supplies both the entity identifier for the trader lookup and the AI
            // statements used for the branch reference.
            var authorisedTraderDefaultData = GetAuthorisedTraderDefaultDataForC88Declaration(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));

            if (authorisedTraderDefaultData == null)
            {
                return;
            }

            var branchReferenceCode = GetConfiguredBranchReferenceAssociatedWithDeclaration(declaration.AiStatements, authorisedTraderDefaultData.BranchReferences);

            // Non-OLI frontiers get no tax point date, and passing null overwrites any stored
            // value on update.
            MaintainCfspFrontierSummary(details.Id, authorisedTraderDefaultData.AccountId, licenseChecker, null, branchReferenceCode);
        }

        /// <summary>
        /// Gets the configured branch reference associated with declaration.
        /// </summary>
        /// <param name="declarationAiStatements">The declaration ai statements.</param>
        /// <param name="branchReferences">The branch references.</param>
        /// <returns></returns>
        private string GetConfiguredBranchReferenceAssociatedWithDeclaration(IList<IDeclarationAiStatement> declarationAiStatements, IList<ICrmBranchReference> branchReferences)
        {
            // With no configured references, the result is null before the AI statements are read.
            if (branchReferences == null || !branchReferences.Any())
            {
                return null;
            }

            // Picks the first branch reference, in list order, whose code exactly matches the code
            // of any AI statement, and returns null if none matches. For example, references [B1,
            // B2] with statement codes [X, B2] give B2.
            return branchReferences.FirstOrDefault(branchReference => declarationAiStatements.Any(declarationAiStatement => declarationAiStatement.Code.Equals(branchReference.BranchReferenceCode)))?.BranchReferenceCode;
        }

        /// <summary>
        /// Maintains the CFSP frontier summary.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <param name="authorisedTraderId">The authorised trader id.</param>
        /// <param name="licenseChecker">The license checker.</param>
        /// <param name="taxPointDate">The tax point date.</param>
        /// <param name="associatedBranchReferenceCode">The branch reference code.</param>
        private void MaintainCfspFrontierSummary(Guid declarationId, Guid authorisedTraderId, ILicenseChecker licenseChecker, DateTime? taxPointDate, string associatedBranchReferenceCode)
        {
            var updating = false;
            // Existence is decided by declaration ID. An existing record is modified in place and
            // sent to UpdateCfspFrontierSummary, which reads it again before updating.
            var existingSummary = m_DataProvider.GetCfspDeclarationFrontierSummary(declarationId);

            ICfspDeclarationFrontierSummary newOrUpdatedSummary;

            if (existingSummary != null)
            {
                updating = true;
                newOrUpdatedSummary = existingSummary;
            }
            else
            {
                newOrUpdatedSummary = m_DomainEntitiesProvider.CreateSequoiaEntity<ICfspDeclarationFrontierSummary>();
            }

            // All four fields are overwritten on both paths, so a null tax point date or branch
            // reference clears the stored value on update.
            newOrUpdatedSummary.DeclarationId = declarationId;
            newOrUpdatedSummary.AuthorisedTraderId = authorisedTraderId;
            newOrUpdatedSummary.TaxPointDate = taxPointDate;
            newOrUpdatedSummary.BranchReferenceCode = associatedBranchReferenceCode;

            if (updating)
            {
                UpdateCfspFrontierSummary(newOrUpdatedSummary, licenseChecker);
            }
            else
            {
                CreateCfspFrontierSummary(newOrUpdatedSummary, licenseChecker);
            }
        }

        /// <summary>
        /// Gets the authorised trader default data for C88 declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <returns></returns>
        private ICrmDeclarationDefaultData GetAuthorisedTraderDefaultDataForC88Declaration(IEntityIdentifier declarationIdentifier)
        {
            // OLI identifiers are recognised by the exact entity type string. An OLI with a trader
            // returns that trader's defaults directly, even when they are null, without trying the
            // parties.
            if (declarationIdentifier.EntityType.Equals("IOfflineImportDeclaration"))
            {
                var offlineImportDeclaration = m_DataProvider.GetOfflineImportDeclaration(declarationIdentifier.Id);
                if (offlineImportDeclaration != null)
                {
                    if (offlineImportDeclaration.AuthorisedTraderId.HasValue)
                    {
                        return FindAuthorisedAccountDeclarationDefaults(offlineImportDeclaration.AuthorisedTraderId.Value);
                    }
                }
            }

            // Next comes the consignee's account. Its defaults are returned only when they pass
            // the checks; otherwise the search moves on to the declarant.
            var consigneeParty = m_DataProvider.GetConsigneeParty(declarationIdentifier.Id);
            if (consigneeParty != null)
            {
                if (consigneeParty.AccountId.HasValue)
                {
                    var consigneeAccountFetch = FindAuthorisedAccountDeclarationDefaults(consigneeParty.AccountId.Value);
                    if (consigneeAccountFetch != null)
                    {
                        return consigneeAccountFetch;
                    }
                }
            }

            // The declarant's account is the last resort, and its result is returned as is. If no
            // party has an account, the result is null.
            var declarantParty = m_DataProvider.GetDeclarantParty(declarationIdentifier.Id);
            if (declarantParty != null)
            {
                if (declarantParty.AccountId.HasValue)
                {
                    return FindAuthorisedAccountDeclarationDefaults(declarantParty.AccountId.Value);
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the authorised account declaration defaults.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        private ICrmDeclarationDefaultData FindAuthorisedAccountDeclarationDefaults(Guid accountId)
        {
            // Three gates, in order: the defaults exist, CfspAuthorised is set, and RequiresFsd is
            // true, with a null RequiresFsd counting as false. Each failure is logged at debug
            // level and returns null, which callers treat as 'no CFSP summary'.
            var defaultData = m_DataProvider.GetDeclarationDefaultData(accountId);
            if (defaultData == null)
            {
                Logger.Debug(x => x.Message("No declaration default data for account ID {0}", accountId));
                return null;
            }

            if (!defaultData.CfspAuthorised)
            {
                Logger.Debug(x => x.Message("Trader {0} not CFSP authorised", accountId));
                return null;
            }

            if (!defaultData.RequiresFsd.HasValue || !defaultData.RequiresFsd.Value)
            {
                Logger.Debug(x => x.Message("Trader {0} does not require FSD", accountId));
                return null;
            }
            return defaultData;
        }

        /// <summary>
        /// Updates the CFSP frontier summary.
        /// Supports WMS20B57888-06-01-04
        /// </summary>
        /// <returns></returns>
        internal ICfspDeclarationFrontierSummary UpdateCfspFrontierSummary(ICfspDeclarationFrontierSummary summary, ILicenseChecker licenseChecker)
        {
            // Returns null when unlicensed, in which case MaintainCfspFrontierSummary's changes
            // are not stored.
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return null;
            }

            Logger.Debug(x => x.Message("Received request to update CfspFrontierSummary with Declaration Id [{0}]", summary.DeclarationId));

            //Update record if already exists
            if (m_DataProvider.GetCfspDeclarationFrontierSummary(summary.DeclarationId) == null)
            {
                // A missing record is a validation fault rather than an insert, so callers must
                // choose create or update themselves, as MaintainCfspFrontierSummary does.
                string error = string.Format("CFSP Frontier Summary with Declaration ID [{0}] does not exist", summary.DeclarationId);
                Logger.Error(x => x.Message(error));
                var fault = new CfspFrontierSummaryValidationFault();
                fault.ValidationErrors = new string[] { error };
                throw new FaultException<CfspFrontierSummaryValidationFault>(fault);
            }

            Logger.Debug("Invoking Declaration data provider to update CfspFrontierSummary");
            return m_DataProvider.UpdateCfspDeclarationFrontierSummary(summary);
        }

        /// <summary>
        /// Updates the CFSP supplementary summary.
        /// Supports WMS20B57888-06-02-04
        /// </summary>
        /// <returns></returns>
        internal ICfspSupplementarySummary UpdateCfspSupplementarySummary(ICfspSupplementarySummary summary, ILicenseChecker licenseChecker)
        {
            // Returns null when unlicensed, and no count refresh happens.
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return null;
            }

            //Update record if already exists
            if (m_DataProvider.GetSupplementarySummaryFromDeclaration(summary.DeclarationId) == null)
            {
                // A missing supplementary summary is refused with a fault whose single validation
                // error names the declaration ID.
                var error =
                    string.Format(
                        "CFSP Supplementary Summary record does not exist for Declaration ID [{0}]",
                        summary.DeclarationId);

                var fault = new CfspFrontierSummaryValidationFault();
                fault.ValidationErrors = new[] { error };
                throw new FaultException<CfspFrontierSummaryValidationFault>(fault);
            }

            Logger.Debug("Invoking Declaration data provider to update CfspSupplementarySummary");
            var cfspSupplementarySummary = m_DataProvider.UpdateCfspSupplementarySummary(summary);

            // Refreshes the count of the frontier that the updated record points to, using the ID
            // from the provider's returned record.
            m_DataProvider.RefreshCfspFrontierSummarySupplementaryDeclarationCount(cfspSupplementarySummary.CfspFrontierSummaryId);

            return cfspSupplementarySummary;
        }

        /// <summary>
        /// Links the FSD to declarations.
        /// </summary>
        /// <param name="fsdDeclarationId">The FSD declaration id.</param>
        /// <param name="declarationSummaries">The declaration summaries.</param>
        /// <param name="licenseChecker">The license checker.</param>
        internal void LinkFsdToDeclarations(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> declarationSummaries, ILicenseChecker licenseChecker)
        {
            var frontierTypes = new[] { SfdDeclarationType, IfdDeclarationType, IcrDeclarationType };
            var supplementaryTypes = new[] { IsdDeclarationType, IswDeclarationType };

            // Summaries are split by type with case-insensitive matching. Summaries of any other
            // type are ignored.
            var frontiers = declarationSummaries.Where(x => frontierTypes.Any(y => x.DeclarationType.Equals(y, StringComparison.InvariantCultureIgnoreCase))).ToList();
            var supplementaries = declarationSummaries.Where(x => supplementaryTypes.Any(y => x.DeclarationType.Equals(y, StringComparison.InvariantCultureIgnoreCase))).ToList();

            // The frontier links, the supplementary and orphan links and the customs warehousing
            // call all run inside one TransactionScope. An exception anywhere skips Complete, so
            // enlisted database work is rolled back.
            using (var transactionScope = new TransactionScope())
            {
                if (frontiers.Any())
                {
                    m_DataProvider.LinkFrontiersToFsd(fsdDeclarationId, frontiers);
                }

                if (supplementaries.Any())
                {
                    m_DataProvider.LinkSupplementariesToFinalSupplementaryDeclaration(fsdDeclarationId, supplementaries);
                    // The same supplementary list goes to both the supplementary and the orphan
                    // link calls, since a supplementary declaration may have either kind of
                    // summary.
                    m_DataProvider.LinkOrphansToFsd(fsdDeclarationId, supplementaries);

                    // The stock removal link identifies the FSD and each supplementary as
                    // IGbDeclaration entities.
                    m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>().LinkFsdToReportedStockRemovals(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(fsdDeclarationId),
                        supplementaries.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(x.Id)).ToList());
                }

                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Gets the declarations for fsd.
        /// Supports WMS20B57888-06-06-02
        /// </summary>
        /// <param name="authorisedTraderId">The authorised trader id.</param>
        /// <param name="reportingPeriod">The reporting period.</param>
        /// <param name="licenseChecker">The license checker.</param>
        /// <param name="branchReferenceCode">The branch reference code.</param>
        /// <returns></returns>
        internal IList<IUnreportedCfspDeclarationSummary> GetDeclarationsForFsd(Guid authorisedTraderId, DateTime reportingPeriod, ILicenseChecker licenseChecker, string branchReferenceCode)
        {
            // Returns null when unlicensed, the same value returned when the provider finds
            // nothing.
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return null;
            }

            var cfspReportingPeriod = m_DataProvider.GetCfspReportingPeriod(reportingPeriod);
            // The given date is mapped to its CFSP reporting period. The trader's unreported
            // declarations are then read between that period's start and end dates, filtered by
            // the branch reference code passed in.
            var unreportedDeclarations = m_DataProvider.GetUnreportedSupplementaryDeclarationsForTrader(authorisedTraderId, cfspReportingPeriod.StartDate, cfspReportingPeriod.EndDate, branchReferenceCode);

            if (unreportedDeclarations == null)
            {
                return null;
            }

            // The types are matched exactly here, unlike the case-insensitive split in
            // LinkFsdToDeclarations.
            var frontiers = unreportedDeclarations.Where(x => x.DeclarationType == SfdDeclarationType || x.DeclarationType == IfdDeclarationType || x.DeclarationType == IcrDeclarationType).ToList();
            var supplementaries = unreportedDeclarations.Where(x => x.DeclarationType == IsdDeclarationType || x.DeclarationType == IswDeclarationType).ToList();

            var declarations = new List<IUnreportedCfspDeclarationSummary>(supplementaries);
            // All supplementaries are kept. A frontier is dropped when some ISD in the list shares
            // its UCR, ignoring case, or has a job header ID equal to the frontier's. For example,
            // an ISD with UCR 'ab1' and an SFD with UCR 'AB1' return only the ISD; with an ISW
            // instead, both are returned, supplementaries first.
            declarations.AddRange(frontiers.Where(frontier => !supplementaries.Any(x => x.DeclarationType == IsdDeclarationType && (x.DeclarationUcr.Equals(frontier.DeclarationUcr, StringComparison.CurrentCultureIgnoreCase) || x.JobHeaderId.HasValue && x.JobHeaderId.Equals(frontier.JobHeaderId)))));

            return declarations;
        }

        /// <summary>
        /// Maintains the cfsp declaration after deletion.
        /// </summary>
        /// <param name="licenseChecker">The license checker.</param>
        /// <param name="declarationId">The declaration id.</param>
        internal void MaintainCfspDeclarationAfterDeletion(ILicenseChecker licenseChecker, Guid declarationId)
        {
            if (!licenseChecker.CheckEnabledForCfsp(m_DataProvider))
            {
                return;
            }

            // This method removes only a supplementary summary; frontier summaries and orphans for
            // the declaration are left as they are.
            var supplementarySummary = m_DataProvider.GetCfspSupplementarySummaryByDeclarationId(declarationId);
            if (supplementarySummary == null)
            {
                return;
            }

            Logger.Debug(x => x.Message("Deleting CFSP Supplementary Summary record with ID [{0}]", supplementarySummary.CfspSupplementarySummaryId));
            m_DataProvider.DeleteCfspSupplementarySummary(supplementarySummary.CfspSupplementarySummaryId);

            // The frontier ID comes from the record fetched before deletion. The count is
            // refreshed afterwards so that it no longer includes the deleted summary.
            m_DataProvider.RefreshCfspFrontierSummarySupplementaryDeclarationCount(supplementarySummary.CfspFrontierSummaryId);
        }

        #endregion Public Methods
    }
}
