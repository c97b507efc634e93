using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// Activity to generate configurable item favourites for an existing user account.
    /// </summary>
    [ActivityValidator(typeof(AutoGenerateItemFavouriteActivity.AutoGenerateItemFavouriteActivityValidator))]
    public class AutoGenerateItemFavouriteActivity : Activity
    {
        #region Nested type: AutoGenerateItemFavouriteActivityValidator

        private class AutoGenerateItemFavouriteActivityValidator : ActivityValidator
        {
            #region Overridden Member Functions

            /// <summary>
            /// To ensure that the Workflow has the required properties set to values.
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The object.</param>
            /// <returns></returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as AutoGenerateItemFavouriteActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof(AutoGenerateItemFavouriteActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the declaration business object summary.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckDeclarationBusinessObjectSummary(AutoGenerateItemFavouriteActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null &&
                    activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var memberName = activity.GetMemberName(a => a.DeclarationBusinessObjectSummary);
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001,
                                          false, memberName);
                    errors.Add(error);
                }
            }

            #endregion
        }

        #endregion

        #region Class Member Declarations

        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static DependencyProperty DeclarationBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<AutoGenerateItemFavouriteActivity>(x => x.DeclarationBusinessObjectSummary), typeof (BusinessObjectSummary), typeof (AutoGenerateItemFavouriteActivity));

        #endregion

        #region Properties

        /// <summary>
        /// Declaration for which to create the Item Favourites
        /// </summary>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get { return (BusinessObjectSummary) (GetValue(DeclarationBusinessObjectSummaryProperty)); }
            set { SetValue(DeclarationBusinessObjectSummaryProperty, value); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public AutoGenerateItemFavouriteActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region Overriden Workflow Member functions

        /// <summary>
        /// The core functionality which executes the activity - basically the centre of the universe
        /// for the activity
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns></returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary, "DeclarationBusinessObjectSummary");

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                // Get declaration service
                var serviceFactory = executionContext.GetService<IServiceClientFactory>();
                var worksheetService = serviceFactory.GetServiceClient<IWorksheetServiceClient>();

                // Check whether a worksheet row exists - if yes, our work is finished!
                var response = worksheetService.GetTransitionalData(new GetTransitionalDataRequest
                {
                    SequoiaQuery =
                        new Service.Contracts.CommonDto.FilterCriteriaDto
                        {
                            QueryValue =
                                string.Format("([DeclarationID] = '{0}')",
                                              DeclarationBusinessObjectSummary.Id)
                        }
                });

                if (response.WorksheetRowItems != null && response.WorksheetRowItems.Any())
                {
                    Logger.Debug(x => x.Message("Declaration with ID [{0}] is linked to a Worksheet; no requirement to create Item Favourites", DeclarationBusinessObjectSummary.Id));
                    return ActivityExecutionStatus.Closed;
                }

                GenerateItemFavourites();
            }
            catch (Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Class Member Functions
        /// <summary>
        /// Generates the item favourites for all items on declaration.
        /// </summary>
        private void GenerateItemFavourites()
        {
            // Initialise entity manager
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            // Get declaration to process
            Logger.DebugFormat("About to fetch declaration for ID: {0}", DeclarationBusinessObjectSummary.Id);
            var declaration =
                DeclarationBusinessObjectSummary.GetBusinessObject(manager) as Declaration;
            Guard.Check.ValidBusinessObject(declaration);

            Logger.Debug("Got a Declaration");

            Organisation userOrganisation = null;

            // should we even be doing this?
            if (CheckForDisallowedDeclaration(declaration, manager, out userOrganisation))
            {
                return;
            }


            // see what fields we need to save
            var itemFavouriteConfigurations = manager.GetEntities<ItemFavouritesConfiguration>();
            var fieldsToSave =
                (from itemFavourite in itemFavouriteConfigurations
                 let customsProcedureCode =
                     itemFavouriteConfigurations.FirstOrDefault(
                         d => ((ItemFavouritesConfigurationDataRow)d).PropertyPath.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "declarationitem.customsprocedurecode")
                 let preferenceCode =
                     itemFavouriteConfigurations.FirstOrDefault(
                         e => ((ItemFavouritesConfigurationDataRow)e).PropertyPath.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "declarationitem.preferencecode")
                 let originCountry =
                     itemFavouriteConfigurations.FirstOrDefault(
                         e => ((ItemFavouritesConfigurationDataRow)e).PropertyPath.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "declarationitem.origincountry")
                 let destinationCountry =
                     itemFavouriteConfigurations.FirstOrDefault(
                         e => ((ItemFavouritesConfigurationDataRow)e).PropertyPath.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "declarationitem.destinationcountry")
                 select
                     new
                     {
                         StoreCpc = customsProcedureCode != null && ((ItemFavouritesConfigurationDataRow)customsProcedureCode).IsStored,
                         StorePreference = preferenceCode != null && ((ItemFavouritesConfigurationDataRow)preferenceCode).IsStored,
                         StoreOrigin = originCountry != null && ((ItemFavouritesConfigurationDataRow)originCountry).IsStored,
                         StoreDestination = destinationCountry != null && ((ItemFavouritesConfigurationDataRow)destinationCountry).IsStored
                     }).First();


            Logger.DebugFormat("Storing Cpc = {0}", fieldsToSave.StoreCpc);
            Logger.DebugFormat("Storing Pref = {0}", fieldsToSave.StorePreference);
            Logger.DebugFormat("Storing Org = {0}", fieldsToSave.StoreOrigin);
            Logger.DebugFormat("Storing Dest = {0}", fieldsToSave.StoreDestination);

            // Enumerate through each item
            var isImport = declaration.DeclarationType.IsImport;
            foreach (var item in declaration.SadHeader.DeclarationItems)
            {
                // if there's no commodity code or descripton, ignore item
                if (string.IsNullOrEmpty(item.TaricCommodityCode) == true || item.TaricCommodityCode == "DEL" ||
                    string.IsNullOrEmpty(item.GoodsDescription) == true)
                {
                    // just skip this item
                    continue;
                }

                // Figure out account for this declaration
                var account = GetAccountForTemplate(item, isImport);
                if (account.IsBusinessObjectNull())
                {
                    Logger.Debug(x => x.Message("{0} Party is not linked to a CRM Account; no need to create an Item Favourite",
                                                isImport
                                                    ? "Consignee"
                                                    : "Consignor"));
                    continue;
                }

                // check for a template with the same name
                if (TemplateExistsForItem(manager, item, account, fieldsToSave.StoreCpc, fieldsToSave.StorePreference, fieldsToSave.StoreOrigin, fieldsToSave.StoreDestination))
                {
                    Logger.Debug("Template with same name exists");
                    continue;
                }
                // create new template
                Logger.Debug("Creating new template");

                // create item favourite first
                var itemFavourite = new CrmItemFavourite
                {
                    AssociatedAccount = account,
                    CommodityCode = item.TaricCommodityCode,
                    Description = GetUnpunctuatedDescriptionFromDescription(item.GoodsDescription)
                };
                if (fieldsToSave.StoreCpc)
                    itemFavourite.CustomsProcedureCode = item.CustomsProcedureCode;
                if (fieldsToSave.StorePreference)
                    itemFavourite.PreferenceCode = item.PreferenceCode;
                if (fieldsToSave.StoreOrigin)
                    itemFavourite.OriginCountry = item.OriginCountry;
                if (fieldsToSave.StoreDestination)
                    itemFavourite.DestinationCountry = item.DestinationCountry;

                Logger.DebugFormat("CommodityCode = {0}", itemFavourite.CommodityCode);
                Logger.DebugFormat("Description = {0}", itemFavourite.Description);

                // save full description of item "as is" & link to account
                itemFavourite.CreateNewTemplate(account, isImport);
            }

			// Save any new item favourites
			if (manager.HasChanges())
			{
				Logger.Debug("Saving changes");
				manager.SaveChanges();
			}
        }
        /// <summary>
        /// Checks for dis-allowed declaration from account creation
        /// </summary>
        /// <returns></returns>
        private static bool CheckForDisallowedDeclaration(Declaration declaration, PersistenceManager manager, out Organisation userOrganisation)
        {
            userOrganisation = null;
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLE(manager) &&
                declaration.DeclarationType != DeclarationTypeDataRow.TSR(manager) &&
                declaration.DeclarationType != DeclarationTypeDataRow.ECR(manager) &&
                declaration.DeclarationType != DeclarationTypeDataRow.ICR(manager) &&
                declaration.DeclarationType != DeclarationTypeDataRow.SFD(manager) &&
                declaration.DeclarationType != DeclarationTypeDataRow.IAR(manager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ISR(manager))
            {
                return true;
            }

            Logger.DebugFormat("ItemFavourite can be created for {0}", declaration.DeclarationType.Code);

            // user still exists?
            var userId = declaration.ModifiedBy;
            if (userId == null)
            {
                return true;
            }

            // user exists, so check whether edi configuration wants item favourites!
            var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(userId.Value));
            Logger.DebugFormat("We have a user: {0}", user.UserName);

            userOrganisation =
                user.Site.Organisation;
            var config =
                DeclarationConfiguration.GetDeclarationConfiguration(userOrganisation.PersistenceManager);
            
            if (!config.UseItemFavourites)
            {
                return true;
            }

            // create a new item favourite as user wants it!
            Logger.Debug("User wants to create ItemFavourite");
            return false;
        }
        private static bool TemplateExistsForItem(
            PersistenceManager manager, DeclarationItem declarationItem, Account account, bool includeCpc, bool includePreference, bool includeOrigin, bool includeDestination)
        {
            // work out the name of the template!
            var templateName =
                string.Format(
                    "{0}{1}{2}{3}{4}{5}{6}",
                    account.ShortCode.Trim(),
                    declarationItem.TaricCommodityCode.Trim(),
                    declarationItem.PreferenceCode.IsBusinessObjectNull() || includePreference == false
                        ? string.Empty
                        : declarationItem.PreferenceCode.Code.Trim(),
                    !string.IsNullOrEmpty(declarationItem.CustomsProcedureCode) && includeCpc
                        ? declarationItem.CustomsProcedureCode.Trim()
                        : string.Empty,
                    declarationItem.OriginCountry.IsBusinessObjectNull() || includeOrigin == false
                        ? string.Empty
                        : declarationItem.OriginCountry.IsoCode.Trim(),
                    declarationItem.DestinationCountry.IsBusinessObjectNull() || includeDestination == false
                        ? string.Empty
                        : declarationItem.DestinationCountry.IsoCode.Trim(),
                    GetUnpunctuatedDescriptionFromDescription(declarationItem.GoodsDescription).Trim())
                    .PadRight(200)
                    .Substring(0, 200)
                    .Trim();

            Logger.DebugFormat("Checking for template with name: [{0}]", templateName);

            // check for item favourite
            var templates =
                manager.GetEntities<Template>(
                    TemplateQueries.GetTemplateByName(templateName));

            return templates.Count > 0;
        }
        private Account GetAccountForTemplate(DeclarationItem declarationItem, bool isImport)
        {
            if (isImport) // figure out account based on Consignee
            {
                if (declarationItem.ConsigneeParty.IsBusinessObjectNull() || declarationItem.ConsigneeParty.IsEmpty())
                {
                    Logger.DebugFormat("Getting account from Consignee on SadHeader");
                    return declarationItem.SadHeader.ConsigneeParty.Account;
                }

                Logger.DebugFormat("Getting account from Consignee on item");
                return declarationItem.ConsigneeParty.Account;
            }


            // figure out account based on Consignor
            if (declarationItem.ConsignorParty.IsBusinessObjectNull() || declarationItem.ConsignorParty.IsEmpty())
            {
                Logger.DebugFormat("Getting account from Consignor on SadHeader");
                return declarationItem.SadHeader.ConsignorParty.Account;
            }

            Logger.DebugFormat("Getting account from Consignor on item");
            return declarationItem.ConsignorParty.Account;
        }
        private static string GetUnpunctuatedDescriptionFromDescription(string description)
        {
            return Regex.Replace(description.Trim(), @"[^A-Za-z0-9 ]+", "").Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        #region Workflow Initialisation
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "AutoGenerateItemFavouriteActivity";
        }

        #endregion
    }
}
