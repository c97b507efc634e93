/*
 * Fills in an FSD declaration from supplementary information and later links it to the
 * declarations it reports. Setup ignores declarations of any other type. For an FSD, it keeps the
 * declaration, starts a new record list and builds the item AI statement, the parties, the
 * acceptance time, the sub-division, the trader reference, the optional header AI statement, the
 * procedure code and the UCR. Save uses the kept declaration and records, so it must follow setup.
 * The persistence controller is created in the constructor and released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using IDeclarationParty = CYRETIX.Sequoia.BusinessObjectModel.IDeclarationParty;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdManagement
{
    public class FsdController : IFsdController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stays null until setup runs for an FSD. While null, Save returns true without doing
        /// anything.
        /// </summary>
        private List<IUnreportedCfspDeclarationSummary> m_UnreportedDeclarationRecords;
        private Declaration m_FsdDeclaration;

        protected IDeclarationServiceClient DeclarationServiceClient { get; private set; }
        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }

        public FsdController(IPersistenceControllerService persistenceControllerService, IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            DeclarationServiceClient = declarationServiceClient;
            DomainEntitiesProvider = domainEntitiesProvider;
            // Each controller owns its own persistence controller, which Dispose releases.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        public void SetupFinalSupplementaryDeclaration(Declaration declaration, IEnumerable<object> objectsToSetupFrom)
        {
            // Non-FSD declarations return here and leave any state from an earlier call in place.
            if (declaration.DeclarationType != DeclarationTypeDataRow.FSD(declaration.PersistenceManager))
            {
                return;
            }
            m_FsdDeclaration = declaration;
            // Must be created before BuildDeclaration, because BuildAiStatementText appends to it.
            m_UnreportedDeclarationRecords = new List<IUnreportedCfspDeclarationSummary>();

            // Only the first matching object is used. If there is none, null is passed on, and the
            // first member access on it throws.
            var supplementaryInformation = objectsToSetupFrom.OfType<IFsdSupplementaryInformation>().FirstOrDefault();
            BuildDeclaration(supplementaryInformation);
        }

        private void BuildDeclaration(IFsdSupplementaryInformation supplementaryInformation)
        {
            // Runs first and also copies the related declaration records that Save links later.
            BuildAiStatementText(supplementaryInformation);
            SetAuthorisedTrader(supplementaryInformation);

            var today = DateTime.Now;
            // A missing reporting period falls back to the current month.
            var reportingPeriod = supplementaryInformation.ReportingPeriod.HasValue
                                  ? supplementaryInformation.ReportingPeriod.Value
                                  : DateTime.Now;

            // Pinned to midnight on day 1 of the reporting month, whatever day the period holds.
            m_FsdDeclaration.AcceptanceTime = new DateTime(reportingPeriod.Year, reportingPeriod.Month, 1);
            // If no sub-division matches the code, FirstOrDefault leaves this null.
            m_FsdDeclaration.SadHeader.SubDivision = PersistenceController.FetchEntities<SubDivision>(SubDivisionQueries.GetSubDivisionbyCode("IMY")).FirstOrDefault();
            // Example: a period in month 3 of 2024 with branch reference B1 gives
            // "FINSD-202403-B1"; without a branch reference, the suffix is dropped.
            m_FsdDeclaration.SadHeader.TraderReference =
                string.Format("FINSD-{0:yyyy}{1:MM}{2}", reportingPeriod, reportingPeriod,
                              (string.IsNullOrEmpty(supplementaryInformation.BranchReference) ? string.Empty : string.Format("-{0}", supplementaryInformation.BranchReference)));

            // The branch reference is also used as the lookup code for a header-level AI
            // statement.
            if (!string.IsNullOrEmpty(supplementaryInformation.BranchReference))
            {
                SetHeaderAiStaementFromBranchReferenceCode(supplementaryInformation.BranchReference);
            }

            // Only the first item is changed. First() throws if the header has no items.
            m_FsdDeclaration.SadHeader.DeclarationItems.First().CustomsProcedureCode = "0619090";
            // The UCR starts with the second character of today's two-digit year, not the
            // reporting period's; for example, 24 gives 4. The trimmed trader EORI, a dash and the
            // trimmed trader reference follow.
            m_FsdDeclaration.SadHeader.DeclarationUcr =
                string.Format("{0}{1}-{2}", today.ToString("yy").Substring(1, 1), supplementaryInformation.AuthorisedTraderAccount.Eori.Trim(),
                              m_FsdDeclaration.SadHeader.TraderReference.Trim());
        }

        private void SetHeaderAiStaementFromBranchReferenceCode(string branchReference)
        {
            // First() throws when no code matches, which stops the rest of BuildDeclaration.
            var aiStatementCode = PersistenceController.FetchEntities<AIStatementCode>(AiStatementCodeQueries.AiStatementCodeLookupQuery(branchReference)).First();
            var aIStatement = m_FsdDeclaration.SadHeader.AddNewAiStatement();
            aIStatement.AIStatementCode = aiStatementCode;
        }

        private void SetAuthorisedTrader(IFsdSupplementaryInformation supplementaryInformation)
        {
            // DefaultIfEmpty plus FirstOrDefault yields null when there is no primary declarant.
            var declarantAccount = PersistenceController.FetchEntities<Account>(AccountQueries.GetPrimaryDeclarantAccount()).DefaultIfEmpty().FirstOrDefault();
            // First() needs at least one live account with the trader's EORI; otherwise it throws.
            var fsdTraderAccount = PersistenceController.FetchEntities<Account>(AccountQueries.GetLiveAccountsByMatchingEori(supplementaryInformation.AuthorisedTraderAccount.Eori)).First();
            // When there is no primary declarant, or the declarant is the trader itself, the
            // representation is traders-own. Only the consignee is filled, and the declarant party
            // is cleared.
            if (declarantAccount == null || declarantAccount.AccountID.Equals(supplementaryInformation.AuthorisedTraderAccount.Id))
            {
                m_FsdDeclaration.SadHeader.Representation = RepresentationDataRow.TradersOwn(m_FsdDeclaration.PersistenceManager);
                PopulateParty(m_FsdDeclaration.SadHeader.ConsigneeParty, fsdTraderAccount);
                m_FsdDeclaration.SadHeader.DeclarantParty.Clear();
                return;
            }
            // Otherwise the representation is direct, and both parties are filled, with the
            // declarant from the primary declarant account.
            m_FsdDeclaration.SadHeader.Representation = RepresentationDataRow.Direct(m_FsdDeclaration.PersistenceManager);
            PopulateParty(m_FsdDeclaration.SadHeader.ConsigneeParty, fsdTraderAccount);
            PopulateParty(m_FsdDeclaration.SadHeader.DeclarantParty, declarantAccount);
        }

        /// <summary>
        /// Copies identity and primary address fields onto the party. A null PrimaryAddress throws
        /// here.
        /// </summary>
        private void PopulateParty(IDeclarationParty declarationParty, Account account)
        {
            declarationParty.Account = account;
            declarationParty.ShortCode = account.ShortCode;
            declarationParty.TradersIdentityNumber = account.Eori;
            declarationParty.Name = account.Name;
            declarationParty.Street = account.PrimaryAddress.Street1;
            declarationParty.City = account.PrimaryAddress.City;
            declarationParty.PostCode = account.PrimaryAddress.PostCode;
            declarationParty.Country = account.PrimaryAddress.Country;
        }

        private void BuildAiStatementText(IFsdSupplementaryInformation supplementaryDeclarationInformation)
        {
            // The item-level statement uses the code looked up with "FINSD". First() throws if
            // none exists.
            var aiStatementCode = PersistenceController.FetchEntities<AIStatementCode>(AiStatementCodeQueries.AiStatementCodeLookupQuery("FINSD")).First();
            var aIStatement = m_FsdDeclaration.SadHeader.DeclarationItems.First().AddNewAiStatement();
            aIStatement.AIStatementCode = aiStatementCode;

            // These are the records Save passes to the declaration service.
            m_UnreportedDeclarationRecords.AddRange(supplementaryDeclarationInformation.RelatedSupplementaryDeclarationDetails);

            var sb = new StringBuilder();
            // Example: 3 of 4 SDI and 2 of 2 SDW reported give "SDI = 3/4 SDW = 2/2".
            sb.AppendFormat("SDI = {0}/{1}", supplementaryDeclarationInformation.NumberOfIsdReported, supplementaryDeclarationInformation.NumberOfIsdExpected);
            sb.AppendFormat(" SDW = {0}/{1}", supplementaryDeclarationInformation.NumberOfIswReported, supplementaryDeclarationInformation.NumberOfIswExpected);

            // Late entries of type ISW or SDW, in any letter case, are written under the SDW label
            // before any SDI ones. Each adds " month/yy SDW count", for example " 3/24 SDW 1".
            foreach (var swLateDeclarationInformation in supplementaryDeclarationInformation.LateSupplementaryDeclarationInformation.Where(x => new[] { "ISW", "SDW" }.Contains(x.DeclarationType.ToUpper())))
            {
                sb.AppendFormat(" {0}/{1} SDW {2}", swLateDeclarationInformation.TaxPointDate.Month, swLateDeclarationInformation.TaxPointDate.ToString("yy"), swLateDeclarationInformation.DeclarationCount);
            }

            // ISD and SDI entries follow under the SDI label. Types outside both sets are left out
            // of the text.
            foreach (var siLateDeclarationInformation in supplementaryDeclarationInformation.LateSupplementaryDeclarationInformation.Where(x => new[] { "ISD", "SDI" }.Contains(x.DeclarationType.ToUpper())))
            {
                sb.AppendFormat(" {0}/{1} SDI {2}", siLateDeclarationInformation.TaxPointDate.Month, siLateDeclarationInformation.TaxPointDate.ToString("yy"), siLateDeclarationInformation.DeclarationCount);
            }
            aIStatement.Text = sb.ToString();
        }

        public bool Save()
        {
            // With no records to link there is nothing to send, and this counts as success.
            if (m_UnreportedDeclarationRecords == null || !m_UnreportedDeclarationRecords.Any())
            {
                return true;
            }
            try
            {
                // Builds a summary entity from the kept declaration's ID for the link call.
                var fsdToLink = DomainEntitiesProvider.CreateSequoiaEntity<IFsdDeclarationSummary>(m_FsdDeclaration.DeclarationID);
                DeclarationServiceClient.LinkFsdToReportedDeclarations(fsdToLink, m_UnreportedDeclarationRecords, DomainEntitiesProvider);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged with the declaration ID and returned as false rather than
                // rethrown.
                Logger.Error(x => x.Message("Failed to link FSD Declaration ID [{0}] with Supplementary Declarations", m_FsdDeclaration.DeclarationID).Exception(ex));
                return false;
            }
        }

        public void Dispose()
        {
            // The null check and reset make a second Dispose call do nothing.
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
