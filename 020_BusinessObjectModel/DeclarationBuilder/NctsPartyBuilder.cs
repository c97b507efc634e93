/*
 * Copies an account's details onto an NCTS party. The trader identity comes from the account's
 * NCTS default when that default exists and has a non-empty identity, and otherwise from the EORI.
 * The primary address is used when present, otherwise the first of the account's addresses. With
 * neither, the address fields keep their previous values.
 */
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// Populates an NCTS party from the details of an account
    /// </summary>
    internal static class NctsPartyBuilder
    {
        internal static void BuildParty(INctsParty partyToBuild, Account accountToPopulateFrom)
        {
            // A null account returns before any field is written.
            if (accountToPopulateFrom.IsBusinessObjectNull())
            {
                return;
            }

            partyToBuild.Account = accountToPopulateFrom;
            partyToBuild.Name = accountToPopulateFrom.Name;
            partyToBuild.TraderIdentityNumber =
                !accountToPopulateFrom.CrmNctsDefault.IsBusinessObjectNull()
                && !string.IsNullOrEmpty(accountToPopulateFrom.CrmNctsDefault.NctsDeclarationTraderIdentity)
                    ? accountToPopulateFrom.CrmNctsDefault.NctsDeclarationTraderIdentity
                    : accountToPopulateFrom.Eori;

            // The return stops the fallback from overwriting fields already taken from the primary
            // address.
            if (!accountToPopulateFrom.PrimaryAddress.IsBusinessObjectNull())
            {
                PopulatePartyAddress(partyToBuild, accountToPopulateFrom.PrimaryAddress);
                return;
            }

            if (accountToPopulateFrom.Addresses.Count > 0)
            {
                PopulatePartyAddress(partyToBuild, accountToPopulateFrom.Addresses[0]);
            }
        }

        private static void PopulatePartyAddress(INctsParty partyToPopulate, AccountAddress addressToPopulateFrom)
        {
            if (addressToPopulateFrom.IsBusinessObjectNull())
            {
                return;
            }

            partyToPopulate.Street = addressToPopulateFrom.Street1;
            partyToPopulate.City = addressToPopulateFrom.City;
            partyToPopulate.PostCode = addressToPopulateFrom.PostCode;
            partyToPopulate.Country = addressToPopulateFrom.Country;
        }
    }
}
