/*
 * Fills in the ShortCode of each party on a CDS declaration and on its items with the account
 * short code. The short code is found through the injected lookup service, keyed by the party's
 * AssociatedAccountId. The public entry point handles the header parties first, then walks the
 * item list. It changes the passed declaration in place. A party with no account id keeps its
 * existing ShortCode. A party whose id has no matching account gets its ShortCode set to null.
 */
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System.Reflection;

namespace CYRETIX.Sequoia.CdsDeclarationService.DeclarationPartyPopulator
{
    public class CdsDeclarationPartyPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shared by every party query; it is not null-checked, so a null service only fails, with
        /// a NullReferenceException, at the first party that has an account id.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public CdsDeclarationPartyPopulator(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }
        
        /// <summary>
        /// The declaration itself must be non-null: both steps dereference it directly, and only
        /// the parties and the item list are null-tolerant.
        /// </summary>
        public void PopulateCdsDeclarationPartyShortCodes(ICdsDeclaration cdsDeclaration)
        {
            PopulateHeaderPartiesShortCodes(cdsDeclaration);
            PopulateItemPartiesShortCodes(cdsDeclaration.DeclarationItems);
        }

        /// <summary>
        /// Nine header parties are resolved one after another, each with its own lookup call. The
        /// filter text is built from the id's Value, so an id of 42 produces the query "Id = '42'".
        /// A missing party or a null id skips that party entirely.
        /// </summary>
        private void PopulateHeaderPartiesShortCodes(ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.Exporter?.AssociatedAccountId != null)
            {
                // The null-conditional on the lookup result means an unmatched id overwrites any
                // previous ShortCode with null rather than leaving it alone.
                cdsDeclaration.Exporter.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Exporter.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Importer?.AssociatedAccountId != null)
            {
                cdsDeclaration.Importer.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Importer.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Consignee?.AssociatedAccountId != null)
            {
                cdsDeclaration.Consignee.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Consignee.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Consignor?.AssociatedAccountId != null)
            {
                cdsDeclaration.Consignor.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Consignor.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Seller?.AssociatedAccountId != null)
            {
                cdsDeclaration.Seller.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Seller.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Carrier?.AssociatedAccountId != null)
            {
                cdsDeclaration.Carrier.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Carrier.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Buyer?.AssociatedAccountId != null)
            {
                cdsDeclaration.Buyer.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Buyer.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Declarant?.AssociatedAccountId != null)
            {
                cdsDeclaration.Declarant.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Declarant.AssociatedAccountId.Value))?.ShortCode;
            }

            if (cdsDeclaration.Representative?.AssociatedAccountId != null)
            {
                cdsDeclaration.Representative.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", cdsDeclaration.Representative.AssociatedAccountId.Value))?.ShortCode;
            }
        }

        /// <summary>
        /// Items carry only five of the header's nine parties: exporter, consignee, consignor,
        /// seller and buyer. Each is resolved with the same per-party query and null rules as the
        /// header. An empty list does nothing, but a null element inside the list would throw.
        /// </summary>
        private void PopulateItemPartiesShortCodes(IList<ICdsDeclarationItem> cdsDeclarationDeclarationItems)
        {
            // A declaration without items is valid here; returning early keeps the header results
            // already written.
            if (cdsDeclarationDeclarationItems == null)
            {
                return;
            }

            foreach (var declarationItem in cdsDeclarationDeclarationItems)
            {
                if (declarationItem.Exporter?.AssociatedAccountId != null)
                {
                    declarationItem.Exporter.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", declarationItem.Exporter.AssociatedAccountId.Value))?.ShortCode;
                }
                if (declarationItem.Consignee?.AssociatedAccountId != null)
                {
                    declarationItem.Consignee.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", declarationItem.Consignee.AssociatedAccountId.Value))?.ShortCode;
                }
                if (declarationItem.Consignor?.AssociatedAccountId != null)
                {
                    declarationItem.Consignor.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", declarationItem.Consignor.AssociatedAccountId.Value))?.ShortCode;
                }
                if (declarationItem.Seller?.AssociatedAccountId != null)
                {
                    declarationItem.Seller.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", declarationItem.Seller.AssociatedAccountId.Value))?.ShortCode;
                }
                if (declarationItem.Buyer?.AssociatedAccountId != null)
                {
                    declarationItem.Buyer.ShortCode = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", declarationItem.Buyer.AssociatedAccountId.Value))?.ShortCode;
                }
            }
        }
    }
}
