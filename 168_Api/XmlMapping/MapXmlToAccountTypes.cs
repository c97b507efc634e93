/*
 * Replaces an account's account types with the ones listed in an XML element. The existing types
 * are removed first. Each recognised code found under the element is then turned into an account
 * type row and added, so a null element leaves the account with its types removed and nothing
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToAccountTypes
    {
        public void MapXmlToBusinessObject(XElement accountTypesElement, Account account, ref List<string> errors, PersistenceManager persistenceManager)
        {
            if (account.AccountTypes != null && account.AccountTypes.Count > 0)
            {
                // The loop count is fixed from the starting Count, and index 0 is removed on every
                // pass, so the loop runs once per type present on entry however the list changes
                // as items go.
                for (var i = account.AccountTypes.Count; i > 0; i--)
                {
                    account.RemoveAccountType(account.AccountTypes[0].AccountType);
                }
            }

            if (accountTypesElement == null)
            {
                return;
            }

            GetAccountTypes(accountTypesElement, persistenceManager).ForEach(account.AddAccountType);
        }

        private List<AccountType> GetAccountTypes(XElement accountTypesXml, PersistenceManager persistenceManager)
        {
            var accountTypes = new List<AccountType>();

            // Matches accountType elements at any depth, comparing the local name without regard
            // to case or namespace. Values other than IMP or EXP (in any case) are skipped, and
            // every match adds its own entry, so "imp", "XYZ", "IMP" yields two IMP rows.
            accountTypesXml.Descendants().Where(descendant => descendant.Name.LocalName.Equals("accountType", StringComparison.OrdinalIgnoreCase)).
                Select(element => element.Value.ToString()).
                ToList().
                ForEach(accountTypeValue =>
                            {
                                if (accountTypeValue.Equals("IMP", StringComparison.OrdinalIgnoreCase))
                                {
                                    accountTypes.Add(AccountTypeDataRow.IMP(persistenceManager));
                                }
                                else if (accountTypeValue.Equals("EXP", StringComparison.OrdinalIgnoreCase))
                                {
                                    accountTypes.Add(AccountTypeDataRow.EXP(persistenceManager));
                                }
                            });

            return accountTypes;
        }
    }
}
