/*
 * Fills in a declaration item's customs procedure code (CPC) and its supervising office party from
 * account-level defaults. For SFD, ISD and ISW declarations, an empty CPC is taken from the
 * account's declaration defaults for that type. Then, for any declaration type, if the item has a
 * CPC, the account's CRM CPC defaults are fetched through the declaration service and searched for
 * that code. The matching supervising office is loaded through the item's persistence manager. Its
 * name and address are copied onto the item's supervising office party, which is created first if
 * absent.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
    /// <summary>
    /// Determines the default CPC Code and associated Supervising office for the declaration.
    /// </summary>
    internal class CpcCodeDefaulter
    {
        /// <summary>
        /// Sets the declaration item CPC code default.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <param name="account">The account.</param>
        /// <param name="declarationServiceClient">The declaration service client.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        internal static void SetDeclarationItemCpcCodeDefault(
            DeclarationItem declarationItem, Account account, IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The type code is upper-cased before each comparison, so "sfd" matches as well as
            // "SFD". Other types skip CPC defaulting but still go on to the supervising office
            // step.
            if (declarationItem.SadHeader.Declaration.DeclarationType.Code.ToUpper().Equals("SFD") ||
                declarationItem.SadHeader.Declaration.DeclarationType.Code.ToUpper().Equals("ISD") ||
                declarationItem.SadHeader.Declaration.DeclarationType.Code.ToUpper().Equals("ISW"))
            {
                // For these three types, a missing account or missing declaration defaults ends
                // the whole method. The supervising office step is then skipped even if the item
                // already has a CPC.
                if (!CheckDeclarationDefaultFromAccount(account))
                {
                    return;
                }

                // A CPC already on the item is never overwritten by the account default.
                if (string.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
                {
                    // The code passed is the same upper-cased value tested above, so it always
                    // hits one of the helper's three cases and never its exception.
                    DefaultCpcCodeFromDeclarationDefaultData(
                        declarationItem.SadHeader.Declaration.DeclarationType.Code.ToUpper(),
                        account.DeclarationDefaults,
                        declarationItem);
                }
            }

            // Without a CPC there is nothing to match against the CRM CPC defaults.
            if (string.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
            {
                return;
            }

            var defaultSupervisingOffice = GetDefaultQuasalixSupervisingOffice(
                account,
                declarationItem,
                declarationServiceClient,
                domainEntitiesProvider);

            // A null result covers no defaults, no matching CPC, or no office found. In those
            // cases any existing supervising office party is left as it is.
            if (!defaultSupervisingOffice.IsBusinessObjectNull())
            {
                if (declarationItem.QuasalixSupervisingOffice.IsBusinessObjectNull())
                {
                    // The party must exist before mapping, because the mapping writes into
                    // declarationItem.QuasalixSupervisingOffice.
                    QuasalixSupervisingOfficeParty.CreateSupervisingOffice(declarationItem);
                }

                MapSupervisingOfficeToSupervisingOfficeParty(defaultSupervisingOffice, declarationItem.QuasalixSupervisingOffice);
            }
        }

        /// <summary>
        /// Gets the default quasalix supervising office.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="declarationItem">The declaration item.</param>
        /// <param name="declarationServiceClient">The declaration service client.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns></returns>
        private static QuasalixSupervisingOffice GetDefaultQuasalixSupervisingOffice(
            Account account, DeclarationItem declarationItem, IDeclarationServiceClient declarationServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The account's ID is wrapped as a CRM IAccount entity and turned into an entity
            // identifier, which is what the service call takes.
            var cpcDefaults = declarationServiceClient.GetCrmCpcDefaults(
                domainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                    domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Crm.IAccount>(account.AccountID)),
                domainEntitiesProvider);

            if (!cpcDefaults.Any())
            {
                return null;
            }

            // The match is exact, case-sensitive string equality. SingleOrDefault throws
            // InvalidOperationException if two defaults share the same CPC.
            var cpcDefault = cpcDefaults.SingleOrDefault(x => x.CpcCode == declarationItem.CustomsProcedureCode);

            if (cpcDefault == null)
            {
                return null;
            }

            // The office is re-read by the ID held on the CPC default. FirstOrDefault yields null
            // if the query finds nothing.
            return declarationItem.PersistenceManager.GetEntities<QuasalixSupervisingOffice>(
                QuasalixSupervisingOfficeQueries.GetSupervisingOfficeById(cpcDefault.QuasalixSupervisingOffice.Id)).FirstOrDefault();
        }

        /// <summary>
        /// Maps the supervising office to supervising office party.
        /// </summary>
        /// <param name="supervisingOffice">The supervising office.</param>
        /// <param name="supervisingOfficeParty">The supervising office party.</param>
        private static  void MapSupervisingOfficeToSupervisingOfficeParty(        
            QuasalixSupervisingOffice supervisingOffice, 
            QuasalixSupervisingOfficeParty supervisingOfficeParty)
        {
            // Only name and address fields are copied; any other fields on the party keep their
            // values.
            supervisingOfficeParty.Name = supervisingOffice.Name;
            supervisingOfficeParty.Street = supervisingOffice.Street;
            supervisingOfficeParty.City = supervisingOffice.City;
            supervisingOfficeParty.PostCode = supervisingOffice.PostCode;
            supervisingOfficeParty.Country = supervisingOffice.Country;
        }

        /// <summary>
        /// Defaults the CPC code from declaration default data.
        /// </summary>
        /// <param name="declarationTypeCode">The declaration type code.</param>
        /// <param name="declarationDefault">The declaration default.</param>
        /// <param name="declarationItem">The declaration item.</param>
        private static void DefaultCpcCodeFromDeclarationDefaultData(
            string declarationTypeCode, CrmDeclarationDefault declarationDefault, DeclarationItem declarationItem)
        {
            string defaultCpcCode;
            // Each type reads its own field from the defaults. For example, "ISW" takes
            // DefaultIswCpcCode.
            switch (declarationTypeCode)
            {
                case "SFD"       :
                    defaultCpcCode = declarationDefault.DefaultSfdCpcCode; 
                    break;
                case "ISD"       :
                    defaultCpcCode = declarationDefault.DefaultIsdCpcCode;
                    break;
                case "ISW"       :
                    defaultCpcCode = declarationDefault.DefaultIswCpcCode;
                    break;
                default :
                    // Any code other than the three listed is rejected with an ArgumentException.
                    throw new ArgumentException("declarationSubType");
            }

            // An empty default leaves the item's CPC empty, so the caller then returns before
            // looking up a supervising office.
            if (!string.IsNullOrEmpty(defaultCpcCode))
            {
                declarationItem.CustomsProcedureCode = defaultCpcCode;
            }
        }

        /// <summary>
        /// Checks the declaration default from account.
        /// </summary>
        /// <param name="accountToTest">The account to test.</param>
        /// <returns></returns>
        private static bool CheckDeclarationDefaultFromAccount(Account accountToTest)
        {
            // Returning false here or below makes the caller abandon all defaulting for SFD, ISD
            // and ISW items.
            if (accountToTest.IsBusinessObjectNull())
            {
                return false;    
            }

            if (accountToTest.DeclarationDefaults.IsBusinessObjectNull())
            {
                return false;
            } 
            
            return true;
        }
    }
}
