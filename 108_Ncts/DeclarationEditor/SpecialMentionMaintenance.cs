/*
 * Adds a special mention with code CAL to the first item of an NCTS declaration, carrying the
 * total potential guarantee amount of its movement. The public AddSpecialMention first requires
 * the declaration to be in the created status, to have at least one item, and to have no CAL
 * mention on that item. The maintenance step then fetches the movement guarantee and its items
 * through the NCTS service client and sums the potential duty, other and VAT amounts. Only when
 * that total is non-zero does it ask the item to add a mention, which the private overload may
 * refuse after validation. The fields are set in the constructor and shared by every call.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public class SpecialMentionMaintenance
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration m_Declaration;
        private readonly INctsServiceClient m_NctsServiceClient;

        public SpecialMentionMaintenance(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclaration declaration, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_Declaration = declaration;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The service client is resolved once here and reused for both guarantee lookups.
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.NctsService.INctsServiceClient>();
        }

        #region Special Mentions

        public void AddSpecialMention(NctsMovement nctsMovement)
        {
            // The created status is resolved through the declaration's own persistence manager; a
            // declaration in any other status is left untouched.
            if (m_Declaration.NctsDeclarationStatus != NctsDeclarationStatus.DeclarationCreated(m_Declaration.PersistenceManager))
            {
                return;
            }

            if (!m_Declaration.NctsDeclarationHeader.NctsDeclarationItems.Any())
            {
                return;
            }

            // Only the first item receives the mention. Because of the CAL check, calling again
            // after a success adds no second mention.
            var declarationItem = m_Declaration.NctsDeclarationHeader.NctsDeclarationItems[0];
            if (declarationItem.SpecialMentions.Any(x => x.SpecialMentionCode == "CAL"))
            {
                return;
            }

            MaintainPotentialGuaranteeAmountSpecialMention(nctsMovement.NctsMovementID, declarationItem);
        }

        private void MaintainPotentialGuaranteeAmountSpecialMention(Guid nctsMovementId, NctsDeclarationItem item)
        {
            var movementEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Ncts.INctsMovement>(nctsMovementId);

            IMovementGuarantee movementGuarantee = m_NctsServiceClient.GetMovementGuarantee(movementEntityId);
            // A missing guarantee, or one not flagged for adding to the declaration, ends
            // processing with no mention.
            if (movementGuarantee == null || !movementGuarantee.AddGuaranteeToNctsDeclaration)
            {
                return;
            }

            var movementGuaranteeItems = m_NctsServiceClient.GetMovementGuaranteeItems(movementGuarantee);
            if (!movementGuaranteeItems.Any())
            {
                return;
            }

            // The total starts as null and stays null unless some item has at least one value. For
            // example, items (duty 10.5, others null) and (all null) give 10.5, while a single
            // item (VAT 0) gives 0.
            decimal? potentialGuranteeAmountTotal = null;
            foreach (IMovementGuaranteeItem movementGuaranteeItem in movementGuaranteeItems)
            {
                if (movementGuaranteeItem.PotentialDuty == null && movementGuaranteeItem.PotentialOther == null && movementGuaranteeItem.PotentialVat == null)
                {
                    continue;
                }

                potentialGuranteeAmountTotal = (potentialGuranteeAmountTotal ?? 0) +
                                               (movementGuaranteeItem.PotentialDuty ?? 0) +
                                               (movementGuaranteeItem.PotentialOther ?? 0) +
                                               (movementGuaranteeItem.PotentialVat ?? 0);
            }

            // Both a null total and a zero total mean there is nothing to report, so no mention is
            // created.
            if (potentialGuranteeAmountTotal == null || potentialGuranteeAmountTotal.Value == Decimal.Zero)
            {
                return;
            }

            // The mention is added before its fields are filled; if validation refuses, the item
            // is left unchanged.
            var specialMention = AddSpecialMention(item);
            if (specialMention == null)
            {
                return;
            }

            // The amount uses two decimals in the current culture's number format, and GBP and the
            // guarantee reference are appended with no separators. For example, 10.5 with
            // reference R1 gives "10.50GBPR1".
            string information = potentialGuranteeAmountTotal.Value.ToString("F2") + "GBP" + movementGuarantee.TransitGuarantee.GuaranteeReference;
            specialMention.SpecialMentionCode = "CAL";
            specialMention.AdditionalInformation = information;
        }

        /// <summary>
        /// Runs the item's own validation first, and any result blocks the add. In that case the
        /// results are joined by newlines into a debug log entry and null is returned, which the
        /// caller treats as nothing to do.
        /// </summary>
        private SpecialMention AddSpecialMention(NctsDeclarationItem item)
        {
            var validationResults = item.CanAddSpecialMention().ToList();
            if (validationResults.Any())
            {
                Logger.Debug(x => x.Message("Attempted to add special mention but unable to due " + String.Format("to the following validation results: {0}", String.Join(Environment.NewLine, validationResults))));
                return null;
            }

            return item.AddSpecialMention();
        }

        #endregion
    }
}
