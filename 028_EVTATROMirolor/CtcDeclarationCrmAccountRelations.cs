/*
 * Fills in missing associated account ids on a CTC declaration's parties by looking up accounts by
 * short code. RelateAccounts first handles the header parties, then each house consignment's
 * consignee and consignor, then the consignee of each item. A party is considered only if its
 * account id is unset and it has a short code or an identification number. A lookup happens only
 * when a short code is present, and the result is written back into the declaration, with no match
 * leaving the id null.
 */
namespace CYRETIX.Sequoia.CtcBuilderService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class CtcDeclarationCrmAccountRelations
    {
        private readonly ISequoiaEntityLookupService m_LookupService;

        public CtcDeclarationCrmAccountRelations(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public void RelateAccounts(ICtcDeclaration newCtcDeclaration)
        {
            PopulateHeaderParties(newCtcDeclaration);

            // The declaration, its Consignment, HouseConsignments and each consignment's Items are
            // all dereferenced without checks, so they must be non-null.
            PopulateSubordinatesParties(newCtcDeclaration.HouseConsignments);
        }

        private void PopulateSubordinatesParties(List<ICtcHouseConsignment> houseConsignments)
        {
            foreach (var houseConsignment in houseConsignments)
            {
                // ShouldPopulateParty returns false for a null party, so absent consignees and
                // consignors are skipped.
                if (ShouldPopulateParty(houseConsignment.Consignee))
                {
                    PopulateCtcPartyAssociatedAccount(houseConsignment.Consignee);
                }

                if (ShouldPopulateParty(houseConsignment.Consignor))
                {
                    PopulateCtcPartyAssociatedAccount(houseConsignment.Consignor);
                }

                foreach (var consignmentItem in houseConsignment.Items)
                {
                    if (ShouldPopulateParty(consignmentItem.Consignee))
                    {
                        PopulateCtcPartyAssociatedAccount(consignmentItem.Consignee);
                    }
                }
            }
        }

        /// <summary>
        /// Only TirHolder and Representative are null-checked here, because Consignment is
        /// dereferenced directly.
        /// </summary>
        private void PopulateHeaderParties(ICtcDeclaration newCtcDeclaration)
        {
            // Tir Holder
            if (ShouldPopulateParty(newCtcDeclaration.TirHolder?.PartyInformation))
            {
                PopulateCtcPartyAssociatedAccount(newCtcDeclaration.TirHolder.PartyInformation);
            }

            // Representative
            if (newCtcDeclaration.Representative != null && ShouldPopulateSpecificParty(newCtcDeclaration.Representative.AssociatedAccountId, newCtcDeclaration.Representative.ShortCode, newCtcDeclaration.Representative.IdentificationNumber))
            {
                PopulateRepresentativeAccount(newCtcDeclaration);
            }

            // Consignee
            if (ShouldPopulateParty(newCtcDeclaration.Consignment.Consignee))
            {
                PopulateCtcPartyAssociatedAccount(newCtcDeclaration.Consignment.Consignee);
            }
            
            // Consignor
            if (ShouldPopulateParty(newCtcDeclaration.Consignment.Consignor))
            {
                PopulateCtcPartyAssociatedAccount(newCtcDeclaration.Consignment.Consignor);
            }

            // Carrier
            if (ShouldPopulateSpecificParty(newCtcDeclaration.Consignment.CarrierAccountId, newCtcDeclaration.Consignment.CarrierShortCode, newCtcDeclaration.Consignment.CarrierIdentificationNumber))
            {
                // Carrier details live as flat fields on Consignment rather than as an ICtcParty,
                // so they are checked and filled separately.
                PopulateCarrierAccount(newCtcDeclaration);
            }
        }

        private void PopulateCarrierAccount(ICtcDeclaration newCtcDeclaration)
        {
            if (!string.IsNullOrEmpty(newCtcDeclaration.Consignment.CarrierShortCode))
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(
                    BuildShortCodeQuery(newCtcDeclaration.Consignment.CarrierShortCode));

                // A null result from the lookup writes null, leaving the carrier unlinked.
                newCtcDeclaration.Consignment.CarrierAccountId = account?.Id;
            }
        }

        private void PopulateRepresentativeAccount(ICtcDeclaration newCtcDeclaration)
        {
            if (!string.IsNullOrEmpty(newCtcDeclaration.Representative.ShortCode))
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(
                    BuildShortCodeQuery(newCtcDeclaration.Representative.ShortCode));

                newCtcDeclaration.Representative.AssociatedAccountId = account?.Id;
            }
        }

        /// <summary>
        /// For example, with the id null, shortCode "" and identificationNumber "X", this returns
        /// true, but any existing id makes it false whatever the codes are.
        /// </summary>
        private static bool ShouldPopulateSpecificParty(System.Guid? associatedAccountId, string shortCode, string identificationNumber) 
            => !associatedAccountId.HasValue && (!string.IsNullOrEmpty(shortCode) || !string.IsNullOrEmpty(identificationNumber));

        private void PopulateCtcPartyAssociatedAccount(ICtcParty ctcParty)
        {
            // A party that qualified only by identification number gets no lookup here, because
            // the query uses the short code alone.
            if (!string.IsNullOrEmpty(ctcParty.ShortCode))
            {
                PopulateAssociatedAccountFromShortCode(ctcParty);
            }
        }

        private void PopulateAssociatedAccountFromShortCode(ICtcParty ctcParty)
        {
            var account = m_LookupService.GetSingleLookup<IAccountLookup>(
                BuildShortCodeQuery(ctcParty.ShortCode));

            ctcParty.AssociatedAccountId = account?.Id;
        }

        /// <summary>
        /// Single quotes are doubled so they stay inside the quoted literal, so "AB'C" gives
        /// ShortCode = 'AB''C', and a null short code gives ShortCode = ''.
        /// </summary>
        private static string BuildShortCodeQuery(string shortCode)
            => string.Format("ShortCode = '{0}'", (shortCode ?? string.Empty).Replace("'", "''"));

        /// <summary>
        /// Checks TradersIdentityNumber, whereas the representative and carrier checks use their
        /// IdentificationNumber fields.
        /// </summary>
        private bool ShouldPopulateParty(ICtcParty ctcParty) => ctcParty != null && (!ctcParty.AssociatedAccountId.HasValue && (!string.IsNullOrEmpty(ctcParty.ShortCode) || !string.IsNullOrEmpty(ctcParty.TradersIdentityNumber)));
    }
}
