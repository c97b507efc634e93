using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>Handles defaulting of a declaration based on the current user.</summary>
    public class UserDeclarationDefaulter : IDeclarationDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Priority of the defaulter, which specifies the order in which to defaults should run against an object. Defaulters with a higher priority will
        /// run before Defaulters with a lower priority, and Defaulters of the same priority may run in any order.</summary>
        public int Priority
        {
            get { return 80; }
        }

        /// <summary>Populate the specified <cref name="declarationToPopulate">declaration</cref> with defaults from the provided <paramref name="objectToPopulateFrom"/>.</summary>
        /// <param name="declarationToPopulate">New declaration entity</param>
        /// <param name="objectToPopulateFrom">Object from which to pull default values from, in this case, a user.</param>
        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            PopulateFromUser(declarationToPopulate, objectToPopulateFrom as User);
        }
        
        /// <summary>Populate the given <paramref name="declarationToPopulate"/> with values from the provided <paramref name="user"/>.</summary>
        /// <param name="declarationToPopulate">The declaration to populate.</param>
        /// <param name="user">The user in which to use to populate the declaration.</param>
        public void PopulateFromUser(Declaration declarationToPopulate, User user)
        {
            Guard.Check.ArgumentIsValidBusinessObject(user, "user");

            var site = user.Site;
            SetEntryBadge(declarationToPopulate, user);
            SetupDeclarationFromSite(declarationToPopulate, site);
            AddHeaderLevelAiStatementFromBranchSuffix(declarationToPopulate, site.BranchSuffix);
        }

        /// <summary>Add default declaration fields from user's site.</summary>
        /// <param name="declarationToPopulate">The declaration entity.</param>
        /// <param name="site">The user's site.</param>
        private void SetupDeclarationFromSite(Declaration declarationToPopulate, Site site)
        {
            if (!site.UseSiteAddressInDeclarations)
            {
                Logger.Debug("User's site address is not to be used in declarations.");
                return;
            }

            var sadHeader = declarationToPopulate.SadHeader;

            if (sadHeader.DeclarantParty.IsBusinessObjectNull ()|| sadHeader.DeclarantParty.IsPartyEmpty)
            {
                Logger.Debug("The user's declarant party has not been pre-populated - there are no values available to overwrite");
                return;
            }
            
            if (site.Address.IsBusinessObjectNull())
            {
                Logger.Debug("The site does not have an address");
                return;
            }

            Logger.Debug("Setting declarant address from site address...");
            var declarant = sadHeader.DeclarantParty;
            declarant.Street = site.Address.Street1;
            declarant.City = site.Address.City;
            declarant.PostCode = site.Address.PostCode;
            declarant.Country = site.Address.Country;
            Logger.Debug("Done setting declarant address from site address.");
        }


        /// <summary>Creates and populates a header level AI statement from the user's site's branch suffix.</summary>
        /// <param name="declarationToPopulate">Declaration to add the statement to (if found).</param>
        /// <param name="branchSuffix">branch suffix to use.</param>
        private void AddHeaderLevelAiStatementFromBranchSuffix(Declaration declarationToPopulate, string branchSuffix)
        {
            if (declarationToPopulate.DeclarationType == DeclarationTypeDataRow.FSD (declarationToPopulate.PersistenceManager))
                return;
                
            if (string.IsNullOrEmpty(branchSuffix))
            {
                Logger.Debug("User's site does not contain a branch suffix.");
                return;
            }

            Logger.Debug(x => x.Message("Looking for a matching AI statement from the user's branch suffix [{0}].", branchSuffix));

            var aiStatementCodes = declarationToPopulate.PersistenceManager.GetEntities<AIStatementCode>(AiStatementCodeQueries.AiStatementCodeLookupQuery(branchSuffix));
            if (aiStatementCodes.Count != 1)
            {
                Logger.Debug("A matching AI statement was not found.");
                return;
            }

            var aiStatementCode = aiStatementCodes[0];
            Logger.Debug("A matching AI statement was found.");

            if (!aiStatementCode.IsHeaderLevel)
            {
                Logger.Debug("The matching AI statement is not for header level.");
                return;
            }

            if((declarationToPopulate.DeclarationType.IsImport && !aiStatementCode .IsImport) 
                || (declarationToPopulate.DeclarationType.IsExport && !aiStatementCode .IsExport))
            {
                Logger.Debug("The matching AI statement is not correct for the type of declaration (Import/export do not match).");
                return;
            }

            Logger.Debug("Adding a new header level AI statement");
            var newAiStatement = declarationToPopulate.SadHeader.AddNewAiStatement();
            newAiStatement.AIStatementCode = aiStatementCode;

            Logger.Debug("New header level AI statement has been created.");
        }

        /// <summary>Sets the entry badge on the declaration based on the given user.</summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="user">The user.</param>
        private static void SetEntryBadge(Declaration declaration, User user)
        {
            var persistenceManager = declaration.PersistenceManager;
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE (declaration.PersistenceManager))
            {
                EntityList<Badge> offlineBadgeCodes;
                if (declaration.JobHeader.IsBusinessObjectNull())
                {
                    offlineBadgeCodes = persistenceManager.GetEntities<Badge>(BadgeQueries.GetAllExportBadgeCodesQuery(user));
                }
                else if (declaration.JobHeader.JobType == JobTypeDataRow.AirExport(persistenceManager))
                {
                    offlineBadgeCodes = persistenceManager.GetEntities<Badge>(BadgeQueries.GetAllExportAirCodesQuery(user));
                }
                else
                {
                    offlineBadgeCodes = persistenceManager.GetEntities<Badge>(BadgeQueries.GetAllExportOceanCodesQuery(user));
                }

                if (offlineBadgeCodes.Count == 0)
                    return;

                declaration.OfflineEntry.Badge = offlineBadgeCodes[0];
            }
            else
            {
                EntityList<Badge> badgeCodes;
                if (declaration.DeclarationType.IsImport)
                {
                    badgeCodes = persistenceManager.GetEntities<Badge>(BadgeQueries.GetAllImportBadgeCodesForUserQuery(user));
                }
                else
                {
                    badgeCodes = persistenceManager.GetEntities<Badge>(BadgeQueries.GetAllExportBadgeCodesForUserQuery(user));
                }

                if (badgeCodes.Count == 1)
                {
                    declaration.SadHeader.Badge = badgeCodes[0];
                }
            }
        }
    }
}
