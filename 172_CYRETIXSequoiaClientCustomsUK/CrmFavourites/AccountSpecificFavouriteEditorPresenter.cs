/*
 * Edits a CRM item favourite (origin and destination country, preference code, commodity code and
 * its template) in a modal dialog bound to a view. The two public entry points,
 * ModifyRecordInModalDialog and CreateRecordInModalDialog, first store the record, account and
 * persistence controller in fields. They then call SetupView, open a persistence checkpoint and
 * show the dialog, and finally either clear or roll back that checkpoint depending on the dialog
 * result. While the dialog is open, the command handlers resolve lookup services from the Unity
 * container, write chosen values straight onto the record and reset the binding source so the view
 * shows them. Every handler reads the fields set by the entry points, so they only work after one
 * of those entry points has run.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.DevForce.Filtering;

    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Acts as the presenter of the account favourite editor view and as the window-closed listener
    /// for the dialog that hosts it.
    /// </summary>
    public class AccountSpecificFavouriteEditorPresenter : ICrmFavouriteEditorPresenter, INotifyWindowClosed
    {
        #region Fields

        private readonly IUnityContainer m_UnityContainer;

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;

        private readonly IModalDialogService m_ModalDialogService;

        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// The favourite under edit, replaced on each entry-point call; it is null after a
        /// cancelled create.
        /// </summary>
        private CrmItemFavourite m_RecordBeingModified;

        /// <summary>
        /// Supplied by the caller of each entry point and used for checkpoints, null entities,
        /// configuration fetches and as an option passed to lookups.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        /// <summary>
        /// Wraps m_RecordBeingModified; because handlers assign properties directly on the record,
        /// each one calls ResetBindings(false) so bound controls re-read the values.
        /// </summary>
        private BindingSource m_TemplateBindingSource;

        /// <summary>
        /// In modify mode this comes from the record's AssociatedAccount, in create mode from the
        /// caller; it is read only when a new template is created on commit.
        /// </summary>
        private Account m_Account;

        #endregion Fields

        #region Properties

        public IAccountFavouriteEditorView EditorView { get; private set; }

        public ICommand CommitChangesCommand { get; set; }

        /// <summary>
        /// Exposes the editor view as a plain object; it is the same instance as EditorView.
        /// </summary>
        public object View
        {
            get { return this.EditorView; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Not assigned in this class; CommitChangesCommandHandler executes it after saving, so
        /// whoever hosts the presenter must set it before a commit runs.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand LookupPreferenceCodeCommand { get; private set; }

        public ICommand LookupDestinationCountryCommand { get; private set; }

        public ICommand LookupOriginCountryCommand { get; private set; }

        public ICommand LookupCommodityCodeCommand { get; private set; }

        public ICommand LookupCustomsProcedureCodeCommand { get; private set; }

        #endregion Properties

        #region Construction

        /// <summary>
        /// The constructor creates the commands before the view receives the presenter, so any
        /// command the view reads from its presenter already exists at that point.
        /// </summary>
        public AccountSpecificFavouriteEditorPresenter(
            IUnityContainer unityContainer,
            IDelegateCommandFactory delegateCommandFactory,
            IModalDialogService modalDialogService,
            IValidationDialogService validationDialogService,
            IAccountFavouriteEditorView editorView)
        {
            this.EditorView = editorView;
            this.m_UnityContainer = unityContainer;
            this.m_DelegateCommandFactory = delegateCommandFactory;
            this.m_ModalDialogService = modalDialogService;
            this.m_ValidationDialogService = validationDialogService;
            this.CreateCommands();
            this.EditorView.Presenter = this;
        }

        #endregion Construction

        #region Invocation Members

        /// <summary>
        /// The two country commands take EventArgs&lt;string&gt;, whose Data is the text typed in
        /// the view. The other commands take an object and treat it as text only when it is a
        /// string.
        /// </summary>
        private void CreateCommands()
        {
            this.CommitChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.CommitChangesCommandHandler);
            this.LookupCommodityCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.LookupCommodityCodeCommandHandler);
            this.LookupCustomsProcedureCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.LookupCustomsProcedureCodeCommandHandler);
            this.LookupPreferenceCodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.LookupPreferenceCodeCommandHandler);
            this.LookupDestinationCountryCommand = m_DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(this.LookupDestinationCountryCommandHandler);
            this.LookupOriginCountryCommand = m_DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(this.LookupOriginCountryCommandHandler);
        }

        /// <summary>
        /// Builds a string-keyed option dictionary for the generic lookup dialog: caption,
        /// description, the current persistence controller, the typed text as the starting filter,
        /// the all-countries query, and the ISO code and name columns as filter columns.
        /// </summary>
        private void LookupOriginCountryCommandHandler(EventArgs<string> args)
        {
            ILookupDialogService lookupDialogService = this.m_UnityContainer.Resolve<ILookupDialogService>();
            Dictionary<string, object> lookupOptions = new Dictionary<string, object>
                                                           {
                                                               {
                                                                   "Title",
                                                                   Resources.OriginCountryLookupCaption
                                                               },
                                                               {
                                                                   "Description",
                                                                   Resources.OriginCountryLookupDescription
                                                               },
                                                               {
                                                                   "PersistenceController", this.m_PersistenceController
                                                               }, 
                                                               { "LookupText", args.Data }, 
                                                               {
                                                                   "RdbQuery",
                                                                   CountryQueries.GetAllCountries()
                                                               }, 
                                                               {
                                                                   "FilterColumns",
                                                                   new[] { EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name }
                                                               }
                                                           };
            // A null business object back from the lookup leaves the existing origin country
            // untouched; the bindings are reset either way.
            Country lookupCountry = lookupDialogService.Lookup<Country>(null, lookupOptions);
            if (!BusinessObjectFunctions.IsBusinessObjectNull(lookupCountry))
            {
                this.m_RecordBeingModified.OriginCountry = lookupCountry;
            }

            this.m_TemplateBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Behaves the same as the origin lookup, using the same query and filter columns, but
        /// writes the result to DestinationCountry.
        /// </summary>
        private void LookupDestinationCountryCommandHandler(EventArgs<string> args)
        {
            ILookupDialogService lookupDialogService = this.m_UnityContainer.Resolve<ILookupDialogService>();
            Dictionary<string, object> lookupOptions = new Dictionary<string, object>
                                                           {
                                                               {
                                                                   "Title",
                                                                   Resources.DestinationCountryLookupCaption
                                                               },
                                                               {
                                                                   "Description",
                                                                   Resources.DestinationCountryLookupDescription
                                                               },
                                                               {
                                                                   "PersistenceController", this.m_PersistenceController
                                                               }, 
                                                               { "LookupText", args.Data }, 
                                                               {
                                                                   "RdbQuery",
                                                                   CountryQueries.GetAllCountries()
                                                               }, 
                                                               {
                                                                   "FilterColumns",
                                                                   new[] { EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name }
                                                               }
                                                           };
            Country lookupCountry = lookupDialogService.Lookup<Country>(null, lookupOptions);
            if (!BusinessObjectFunctions.IsBusinessObjectNull(lookupCountry))
            {
                this.m_RecordBeingModified.DestinationCountry = lookupCountry;
            }

            this.m_TemplateBindingSource.ResetBindings(false);
        }

        private void LookupPreferenceCodeCommandHandler(object obj)
        {
            ILookupDialogService lookupDialogService = this.m_UnityContainer.Resolve<ILookupDialogService>();
            // A null or non-string argument becomes an empty lookup text, so the dialog opens
            // unfiltered by typed text.
            string lookupText = obj is string ? obj.ToString() : string.Empty;

            Dictionary<string, object> lookupOptions = new Dictionary<string, object>
                                                           {
                                                               {
                                                                   "Title",
                                                                   Resources.PreferenceCodeLookupCaption
                                                               },
                                                               {
                                                                   "Description",
                                                                   Resources.PreferenceCodeLookupDescription
                                                               },
                                                               {
                                                                   "PersistenceController", this.m_PersistenceController
                                                               }, 
                                                               { "LookupText", lookupText }, 
                                                               {
                                                                   "RdbQuery",
                                                                   PreferenceCodeQueries.PreferenceCodeLookupQuery()
                                                               }, 
                                                               {
                                                                   "FilterColumns",
                                                                   new[] { EntityPropertyDescriptors.PreferenceCode.Code.Name, EntityPropertyDescriptors.PreferenceCode.Description_.Name }
                                                               }
                                                           };

            // Uses the preference code lookup query, with the code and description columns as the
            // searchable fields.
            PreferenceCode preferenceCode = lookupDialogService.Lookup<PreferenceCode>(null, lookupOptions);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(preferenceCode))
            {
                this.m_RecordBeingModified.PreferenceCode = preferenceCode;
            }

            this.m_TemplateBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// No customs procedure code lookup exists here; the command only shows the not-implemented
        /// alert and leaves the record unchanged.
        /// </summary>
        private void LookupCustomsProcedureCodeCommandHandler(object obj)
        {
            IMessageBoxService messageBoxService = this.m_UnityContainer.Resolve<IMessageBoxService>();
            messageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Opens the customs tariff dialog seeded with the typed code and copies only the commodity
        /// code of the chosen row onto the record.
        /// </summary>
        private void LookupCommodityCodeCommandHandler(object obj)
        {
            string commodityCode = obj is string ? (string)obj : string.Empty;

            ICustomsTariffDialogPresenter customsTariffDialogPresenter = this.m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();

            customsTariffDialogPresenter.SetupDialogPresenter(commodityCode);

            object selectRow;
            // This resolves a fresh IModalDialogService from the container instead of using the
            // injected field. Any result other than Ok returns without changing the record or
            // resetting the bindings.
            if (this.m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(customsTariffDialogPresenter, out selectRow) != MessageDialogResult.Ok)
            {
                return;
            }

            ITariffBrowserRow tariffRow = selectRow as ITariffBrowserRow;
            // A selection that is not a tariff browser row, or a row with no commodity code, is
            // ignored, so the record keeps its previous code.
            if (tariffRow == null || string.IsNullOrEmpty(tariffRow.CommodityCode))
            {
                return;
            }

            this.m_RecordBeingModified.CommodityCode = tariffRow.CommodityCode;
            this.m_TemplateBindingSource.ResetBindings(false);
        }

        private void CommitChangesCommandHandler(object obj)
        {
            // The `as` cast yields null when ValidateThis returns something other than a
            // List<IFailedValidationResult>; that value goes unchanged to CheckAndNotify.
            var validResult = this.m_RecordBeingModified.ValidateThis() as List<IFailedValidationResult>;

            // When the validation service reports failure, the commit stops here: no template is
            // written and AcceptCommand is not executed, so the dialog stays open for correction.
            if (!this.m_ValidationDialogService.CheckAndNotify(validResult))
            {
                return;
            }

            // A null template marks a favourite that has never been saved. A new template is
            // created for m_Account, and the import flag is taken from the favourite type
            // currently selected in the view.
            if (BusinessObjectFunctions.IsBusinessObjectNull(this.m_RecordBeingModified.Template))
            {
                this.m_RecordBeingModified.CreateNewTemplate(this.m_Account, this.EditorView.GetFavouriteType() == FavouriteType.ImportFavourite);
            }
            else
            {
                // An existing template is kept and refreshed through UpdateTemplateXml instead of
                // being recreated.
                this.m_RecordBeingModified.UpdateTemplateXml();
            }

            this.AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Fields are set before SetupView because SetupView binds m_RecordBeingModified and
        /// fetches configuration through m_PersistenceController. The record must already have a
        /// template, since DisableControlsOnView reads its type.
        /// </summary>
        public void ModifyRecordInModalDialog(CrmItemFavourite crmFavouritesDataViewObject, IPersistenceController persistenceController)
        {
            this.m_RecordBeingModified = crmFavouritesDataViewObject;
            this.m_Account = this.m_RecordBeingModified.AssociatedAccount;
            this.m_PersistenceController = persistenceController;
            this.SetupView();

            this.DisableControlsOnView(crmFavouritesDataViewObject.Template);

            // The checkpoint is opened before the dialog is shown, so everything the handlers
            // change while it is open is covered. Ok clears the checkpoints and keeps the changes;
            // any other result rolls them back.
            this.m_PersistenceController.BeginCheckpoint();
            object modalOut;
            if (this.m_ModalDialogService.ShowDialog(this, out modalOut) == MessageDialogResult.Ok)
            {
                this.m_PersistenceController.ClearCheckpoints();
            }
            else
            {
                this.m_PersistenceController.RollbackCheckpoint();
            }
        }

        /// <summary>
        /// Fixes the edit mode from the existing template: a type equal to the import favourite
        /// template type, fetched through the template's own persistence manager, gives import
        /// mode, and any other type gives export mode.
        /// </summary>
        private void DisableControlsOnView(Template template)
        {
            this.EditorView.SetEditMode(template.TemplateType == TemplateType.ImportFavourite(template.PersistenceManager)
                                            ? FavouriteType.ImportFavourite
                                            : FavouriteType.ExportFavourite);
        }

        /// <summary>
        /// A new record starts with null entities from the persistence controller for both
        /// countries and the preference code, which matches the IsBusinessObjectNull checks the
        /// lookup handlers use. The view is first configured for an import favourite.
        /// </summary>
        public CrmItemFavourite CreateRecordInModalDialog(Account accountToManage, IPersistenceController persistenceController)
        {
            this.m_RecordBeingModified = new CrmItemFavourite { OriginCountry = persistenceController.GetNullEntity<Country>(), DestinationCountry = persistenceController.GetNullEntity<Country>(), PreferenceCode = persistenceController.GetNullEntity<PreferenceCode>() };
            this.m_Account = accountToManage;
            this.m_PersistenceController = persistenceController;
            this.SetupView();
            this.EditorView.ConfigureControls(FavouriteType.ImportFavourite);

            this.m_PersistenceController.BeginCheckpoint();
            object modalOut;
            if (this.m_ModalDialogService.ShowDialog(this, out modalOut) == MessageDialogResult.Ok)
            {
                this.m_PersistenceController.ClearCheckpoints();
            }
            else
            {
                // On cancel the field is cleared before rollback, so the method returns null; on
                // Ok it returns the edited record.
                this.m_RecordBeingModified = null;
                this.m_PersistenceController.RollbackCheckpoint();
            }

            return this.m_RecordBeingModified;
        }

        /// <summary>
        /// Each call builds a new binding source over the current record, with an empty data member
        /// so it binds the record itself, and gives it to the view together with the persistence
        /// controller.
        /// </summary>
        private void SetupView()
        {
            this.m_TemplateBindingSource = new BindingSource(this.m_RecordBeingModified, string.Empty);

            this.EditorView.SetBindingSource(this.m_TemplateBindingSource, this.m_PersistenceController);

            // Every configuration row is projected to the same four lookups, each picking the
            // first configuration whose lower-cased PropertyPath matches a declaration item path.
            // All elements therefore produce identical flags, and First takes one of them.
            var itemFavouritesConfigurations = this.m_PersistenceController.FetchEntities<ItemFavouritesConfiguration>();

            // A flag is true only when its configuration exists and IsStored is set. For example,
            // a stored row with path "DeclarationItem.OriginCountry" and no CPC row gives
            // StoreOrigin true and StoreCpc false. With no configuration rows at all,
            // DefaultIfEmpty supplies all four flags as false.
            var itemFavourites = itemFavouritesConfigurations
                .Select(itemFavourite => new
                                             {
                                                 ItemFavourite = itemFavourite,
                                                 CpcFavourite = itemFavouritesConfigurations.Where(d => d.PropertyPath.ToLower() == "declarationitem.customsprocedurecode")
                                                     .FirstOrDefault()
                                             })
                .Select(d => new
                                 {
                                     d.ItemFavourite,
                                     d.CpcFavourite,
                                     PreferenceFavourite = itemFavouritesConfigurations.Where(e => e.PropertyPath.ToLower() == "declarationitem.preferencecode")
                                         .FirstOrDefault()
                                 })
                .Select(d => new
                                 {
                                     d.ItemFavourite,
                                     d.CpcFavourite,
                                     d.PreferenceFavourite,
                                     OriginFavourite = itemFavouritesConfigurations.Where(e => e.PropertyPath.ToLower() == "declarationitem.origincountry")
                                         .FirstOrDefault()
                                 })
                .Select(d => new
                                 {
                                     d.ItemFavourite,
                                     d.CpcFavourite,
                                     d.PreferenceFavourite,
                                     d.OriginFavourite,
                                     DestinationFavourite =
                                 itemFavouritesConfigurations.Where(e => e.PropertyPath.ToLower() == "declarationitem.destinationcountry").FirstOrDefault()
                                 })
                .Select(d => new
                                 {
                                     StoreCpc = d.CpcFavourite != null && d.CpcFavourite.IsStored,
                                     StorePreference = d.PreferenceFavourite != null && d.PreferenceFavourite.IsStored,
                                     StoreOrigin = d.OriginFavourite != null && d.OriginFavourite.IsStored,
                                     StoreDestination = d.DestinationFavourite != null && d.DestinationFavourite.IsStored
                                 })
                .DefaultIfEmpty(new { StoreCpc = false, StorePreference = false, StoreOrigin = false, StoreDestination = false })
                .First();

            // The four flags are copied to the view, which decides how the matching fields are
            // shown.
            this.EditorView.IsCpcStored = itemFavourites.StoreCpc;
            this.EditorView.IsDestinationCountryStored = itemFavourites.StoreDestination;
            this.EditorView.IsOriginCountryStored = itemFavourites.StoreOrigin;
            this.EditorView.IsPreferenceStored = itemFavourites.StorePreference;
        }

        /// <summary>
        /// The modal dialog service gets null as output; both entry points ignore the out value and
        /// read the result from m_RecordBeingModified.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        /// <summary>
        /// Called by the view when the favourite type changes. Switching to export replaces the
        /// preference code with a null entity, and switching to import does the same for the
        /// destination country.
        /// </summary>
        public void TypeChanged(FavouriteType favouriteType)
        {
            if (favouriteType == FavouriteType.ExportFavourite)
            {
                this.m_RecordBeingModified.PreferenceCode = this.m_PersistenceController.GetNullEntity<PreferenceCode>();
            }

            if (favouriteType == FavouriteType.ImportFavourite)
            {
                this.m_RecordBeingModified.DestinationCountry = this.m_PersistenceController.GetNullEntity<Country>();
            }

            // Reset runs for every type value, so the view shows the cleared field right away.
            this.m_TemplateBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Required by INotifyWindowClosed; nothing here needs releasing when the host closes,
        /// since the entry points settle the checkpoint after ShowDialog returns.
        /// </summary>
        public void HostClosed()
        {
        }

        #endregion Invocation Members
    }
}
