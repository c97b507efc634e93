/*
 * Chooses the account to treat as the authorised trader by trying the header consignee, then the
 * declarant, then the first item's consignee, and returns the account of the first party that
 * qualifies, or null when none does.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    class CfspAuthorisedTraderManager
    {
        internal Account GetAuthorisedTrader(Declaration declaration)
        {
            if (CheckDeclarationDefaultFromParty(declaration.SadHeader.ConsigneeParty))
            {
                return (declaration.SadHeader.ConsigneeParty).Account;
            }

            if (CheckDeclarationDefaultFromParty(declaration.SadHeader.DeclarantParty))
            {
                return (declaration.SadHeader.DeclarantParty).Account;
            }

            // The Count check keeps the index in range when the declaration has no items.
            if (declaration.SadHeader.DeclarationItems.Count > 0 &&
                CheckDeclarationDefaultFromParty(declaration.SadHeader.DeclarationItems[0].ConsigneeParty))
            {
                return (declaration.SadHeader.DeclarationItems[0].ConsigneeParty).Account;
            }

            return null;
        }

        /// <summary>
        /// A party qualifies only when it is not null, not empty, and both its Account and that
        /// account's DeclarationDefaults are non-null business objects.
        /// </summary>
        private bool CheckDeclarationDefaultFromParty(IDeclarationParty partyToTest)
        {
            if (partyToTest == null)
            {
                return false;
            }

            if (partyToTest.IsEmpty())
            {
                return false;
            }

            if (BusinessObjectFunctions.IsBusinessObjectNull(partyToTest.Account))
            {
                return false;
            }

            if (BusinessObjectFunctions.IsBusinessObjectNull(partyToTest.Account.DeclarationDefaults))
            {
                return false;
            }
            
            return true;
        }
    }
}
