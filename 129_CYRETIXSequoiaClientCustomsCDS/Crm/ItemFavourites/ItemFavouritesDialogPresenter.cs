/*
 * Drives a modal dialog that creates or edits an item favourite for customs declarations, binding
 * a view object that wraps the favourite entity to the dialog view. Open or Create builds the view
 * object and binds it; Setup then shares a single-item wrapper with the commodity-code and
 * procedure-code presenters, their expanding list presenters and toggle behaviours. On accept, the
 * view validates first, then a copy of the edited data is validated at commit level. Only if both
 * pass are changes written back to the wrapped entity and the result exposed through
 * GetDialogOutput. HostClosed unbinds and tears down what Setup wired up, so it expects Open or
 * Create to have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Common;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public class ItemFavouritesDialogPresenter : IItemFavouritesDialogPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Used both to create the blank entity in Create and to build a throwaway copy for
        /// validation, so validation never touches the wrapped entity.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IItemFavouritesDialogView m_View;
        /// <summary>
        /// Null until Open or Create runs; the lookup handlers, accept handler, GetDialogOutput and
        /// HostClosed all dereference it without a check.
        /// </summary>
        private CdsDeclarationItemFavouriteViewObject m_ViewObject;

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IValidationDialogService m_ValidationDialogService;

        private readonly ILookupHandler m_LookupHandler;

        private readonly ICommodityCodesPresenter m_CommodityCodesPresenter;
        private readonly ICdsProcedureCodesPresenter m_ProcedureCodesPresenter;

        private readonly ILookupBehaviour<CdsDeclarationItemFavouriteViewObject> m_CountryOfPreferentialOriginLookupBehaviour;

        /// <summary>
        /// Stays false unless AcceptChangesCommandHandler gets past both validation steps;
        /// cancelling leaves it false, so GetDialogOutput returns null.
        /// </summary>
        private bool m_UserAccepted;

        private readonly IToggleExpandingListBehaviour m_CommodityCodesListBehaviour;
        private readonly IToggleExpandingListBehaviour m_CpcCodesListBehaviour;
        private readonly IExpandingItemListPresenter m_ExpandingCommodityAdditionalCodesListPresenter;
        private readonly IExpandingItemListPresenter m_ExpandingCpcProcedureCodesListPresenter;

        /// <summary>
        /// Rebuilt on every Setup call and handed to both code presenters, both expanding list
        /// presenters and both toggle behaviours, so they all see the same single-item binding
        /// source and import flag.
        /// </summary>
        private ViewObjectWrapper m_ViewObjectWrapper;

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager
        {
            get;
            set;
        }

        public ICommand AcceptCommand
        {
            get;
            set;
        }

        public ICommand CancelCommand
        {
            get;
            set;
        }

        public ICommand AcceptChangesCommand
        {
            get;
            set;
        }

        public ICommand CancelChangesCommand
        {
            get;
            set;
        }

        public ICommand LookupPreferenceCommand { get; set; }
        public ICommand LookupCountryOfPreferentialOriginCommand { get; set; }
        public ICommand LookupCountryOfOriginCommand { get; set; }
        public ICommand LookupDispatchCountryCommand { get; set; }
        public ICommand LookupDestinationCountryCommand { get; set; }

        public ICommand ToggleCommodityCodesListCommand { get; private set; }
        public ICommand ToggleCpcProcedureCodesListCommand { get; private set; }

        public ItemFavouritesDialogPresenter(IDomainEntitiesProvider domainEntitiesProvider,
                                             IItemFavouritesDialogView view,
                                             ISequoiaEntityLookupService lookupService,
                                             IDelegateCommandFactory delegateCommandFactory,
                                             IValidationDialogService validationDialogService,
                                             ILookupBehaviourFactory<CdsDeclarationItemFavouriteViewObject> lookupBehaviourFactory,
                                             ILookupHandler lookupHandler,
                                             ICommodityCodesPresenter commodityCodesPresenter,
                                             ICdsProcedureCodesPresenter procedureCodesPresenter,
                                             IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupService = lookupService;
            m_ValidationDialogService = validationDialogService;
            m_LookupHandler = lookupHandler;
            m_CommodityCodesPresenter = commodityCodesPresenter;
            m_ProcedureCodesPresenter = procedureCodesPresenter;
            m_View = view;

            // Builds the named registration key for the preferential-origin country lookup
            // behaviour; the resolved behaviour supplies its own lookup command rather than one
            // built here.
            var countryOfPreferentialOriginLookupName = string.Format("ICountryLookup-{0}", "ItemCountryOfPreferentialOrigin");
            m_CountryOfPreferentialOriginLookupBehaviour = lookupBehaviourFactory.Resolve(countryOfPreferentialOriginLookupName);

            // Named Unity registrations select these implementations; a mismatched name fails at
            // resolve time, when the dialog is constructed.
            m_ExpandingCommodityAdditionalCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://commodityAdditionalCodes");
            m_ExpandingCpcProcedureCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://procedureCodes");

            m_CommodityCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/commodityCodesList");
            m_CpcCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/cpcCodesList");

            // Must come after the behaviours are resolved, because CreateCommands reads their
            // command properties.
            CreateCommands();
            // Done last so the view only sees a presenter whose commands already exist.
            m_View.SetPresenter(this);
        }

        private void CreateCommands()
        {
            LookupPreferenceCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(LookupPreferenceCommandHandler);
            LookupCountryOfPreferentialOriginCommand = m_CountryOfPreferentialOriginLookupBehaviour.LookupCommand;
            LookupCountryOfOriginCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(LookupCountryOfOriginCodeHandler);
            LookupDispatchCountryCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(LookupDispatchCountryCodeHandler);
            LookupDestinationCountryCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(LookupDestinationCountryCodeHandler);

            ToggleCommodityCodesListCommand = m_CommodityCodesListBehaviour.ToggleExpandingListCommand;
            ToggleCpcProcedureCodesListCommand = m_CpcCodesListBehaviour.ToggleExpandingListCommand;

            AcceptChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }

        /// <summary>
        /// Each country lookup passes the target property name and the lookup's code field name as
        /// plain strings, so renaming those properties is not caught by the compiler.
        /// </summary>
        private void LookupDestinationCountryCodeHandler(string filter)
        {
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "DestinationCountry", "IsoCode");
        }

        private void LookupDispatchCountryCodeHandler(string filter)
        {
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "DispatchCountry", "IsoCode");
        }

        private void LookupCountryOfOriginCodeHandler(string filter)
        {
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "OriginCountry", "IsoCode");
        }

        private void LookupPreferenceCommandHandler(string filter)
        {
            m_LookupHandler.HandleLookup<ICdsPreferenceLookup>(filter, m_ViewObject, "Preference", "Code");
        }

        /// <summary>
        /// CancelCommand is a settable property with no default here; it must be assigned before
        /// the dialog can cancel, or Execute throws on null.
        /// </summary>
        private void CancelChangesCommandHandler(object obj)
        {
            CancelCommand.Execute(obj);
        }

        /// <summary>
        /// Runs two gates in order: the view's own check, then domain validation of a copy; either
        /// failure returns with m_UserAccepted still false and the dialog open.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }

            if (!ValidateInput())
            {
                return;
            }

            m_UserAccepted = true;
            // When nothing changed, the wrapped entity is left as is and IsDirty is cleared, so a
            // caller reading GetDialogOutput sees no change to save.
            if (m_ViewObject.HaveChangesBeenMade())
            {
                m_ViewObject.UpdateWrappedEntity();
            }
            else
            {
                m_ViewObject.IsDirty = false;
            }
            // Like CancelCommand, AcceptCommand must be assigned from outside before this runs.
            AcceptCommand.Execute(obj);
        }

        private bool ValidateInput()
        {
            var validationResults = Validate();
            // The dialog service decides validity from the results and is the one that reports
            // them to the user; an empty list counts as valid here only if that service treats it
            // so.
            var isValid = m_ValidationDialogService.CheckAndNotify(validationResults);
            return isValid;
        }

        private IEnumerable<IFailedValidationResult> Validate()
        {
            // Validates up to the Error level for a commit, so only errors that would block saving
            // are collected.
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // Validation runs on a fresh copy rather than on the wrapped entity, so a rejected
            // accept leaves the original untouched. Each error is turned into an Error-type result
            // carrying only its message.
            var addCodeValidationErrors = GetClonedDeclarationItemFavourite().Validate(validationContext)
                .Select(validationError => new FailedValidationResult {ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error});

            // ToList forces the lazy Select to run once here, rather than every time the results
            // are enumerated.
            var validationResults = addCodeValidationErrors.Cast<IFailedValidationResult>().ToList();
            return validationResults;
        }

        private ICdsDeclarationItemFavourite GetClonedDeclarationItemFavourite()
        {
            var itemFavourite = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItemFavourite>();
            // ValueInjecter copies properties whose names and types match; the next three
            // assignments cover data held under other names or spread over several view object
            // fields.
            itemFavourite.InjectFrom(m_ViewObject);

            itemFavourite.ProcedureCode = m_ViewObject.CpcCode;
            itemFavourite.ProcedureAdditionalCodes = m_ViewObject.GetProcedureAdditionalCodes();
            itemFavourite.CommodityAdditionalCodes = m_ViewObject.GetCommodityAdditionalCodes();

            return itemFavourite;
        }

        /// <summary>
        /// Empty, so closing is never cancelled from this presenter.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        /// <summary>
        /// Undoes the wiring from Open or Create and Setup; calling it before either would throw on
        /// the null view object.
        /// </summary>
        public void HostClosed()
        {
            m_ViewObject.UnbindEvents();

            m_ProcedureCodesPresenter?.TearDown();
            m_CommodityCodesPresenter?.TearDown();
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }

        public void Open(ICdsDeclarationItemFavourite itemFavourite)
        {
            m_ViewObject = new CdsDeclarationItemFavouriteViewObject(itemFavourite);

            // The first call fills the commodity additional code fields and the second fills the
            // procedure additional code fields, despite their names; the two are independent, so
            // their order does not matter.
            PopulateViewObjectWithProcedureAdditionalCodes(itemFavourite);
            PopulateViewObjectWithCommodityAdditionalCodes(itemFavourite);

            // Population happens before binding, so the view starts with every code already in
            // place.
            m_View.SetBindingSource(m_ViewObject);
            Setup();
            // Cleared after population and Setup, so property changes made while loading do not
            // make an unedited favourite look modified.
            m_ViewObject.IsDirty = false;
        }

        private void PopulateViewObjectWithCommodityAdditionalCodes(ICdsDeclarationItemFavourite itemFavourite)
        {
            // Fills the procedure additional codes: the first five go into the five fixed fields
            // and any beyond that go into the overflow list. For example, 7 codes give fields 1 to
            // 5 plus 2 list entries.
            var procedureAdditionalCodes = itemFavourite.ProcedureAdditionalCodes;

            // A null or empty list leaves the view object's procedure code fields as constructed.
            if (procedureAdditionalCodes == null || !procedureAdditionalCodes.Any())
            {
                return;
            }

            var count = procedureAdditionalCodes.Count;

            if (count > 0)
            {
                m_ViewObject.AdditionalProcedureCode1 = procedureAdditionalCodes[0];
            }

            if (count > 1)
            {
                m_ViewObject.AdditionalProcedureCode2 = procedureAdditionalCodes[1];
            }

            if (count > 2)
            {
                m_ViewObject.AdditionalProcedureCode3 = procedureAdditionalCodes[2];
            }

            if (count > 3)
            {
                m_ViewObject.AdditionalProcedureCode4 = procedureAdditionalCodes[3];
            }

            if (count > 4)
            {
                m_ViewObject.AdditionalProcedureCode5 = procedureAdditionalCodes[4];
            }

            // Skip(5) yields nothing when there are five codes or fewer, so the loop then adds no
            // list entries.
            var remainingAdditionalCodes = procedureAdditionalCodes.Skip(5);

            foreach (var code in remainingAdditionalCodes)
            {
                // Each overflow code is wrapped in a newly created procedure code entity, so the
                // list holds view objects rather than bare strings.
                var viewObject = new ProcedureCodeViewObject();
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
                entity.Code = code;
                viewObject.WrapEntity(entity);
                m_ViewObject.AdditionalProcedureCodes.Add(viewObject);
            }
        }

        private void PopulateViewObjectWithProcedureAdditionalCodes(ICdsDeclarationItemFavourite itemFavourite)
        {
            // Fills the commodity additional codes: the first four go into the four fixed fields
            // and the rest into the overflow list. For example, 6 codes give fields 1 to 4 plus 2
            // list entries.
            var commodityAdditionalCodes = itemFavourite.CommodityAdditionalCodes;

            if (commodityAdditionalCodes == null || !commodityAdditionalCodes.Any())
            {
                return;
            }

            var count = commodityAdditionalCodes.Count;

            if (count > 0)
            {
                m_ViewObject.CommodityAdditionalCode1 = commodityAdditionalCodes[0];
            }

            if (count > 1)
            {
                m_ViewObject.CommodityAdditionalCode2 = commodityAdditionalCodes[1];
            }

            if (count > 2)
            {
                m_ViewObject.CommodityAdditionalCode3 = commodityAdditionalCodes[2];
            }

            if (count > 3)
            {
                m_ViewObject.CommodityAdditionalCode4 = commodityAdditionalCodes[3];
            }

            // With four codes or fewer nothing is skipped into the list; note the limit is four
            // here but five for procedure codes.
            var remainingCommodityAdditionalCodes = commodityAdditionalCodes.Skip(4);

            foreach (var code in remainingCommodityAdditionalCodes)
            {
                var viewObject = new CommodityAdditionalCodeViewObject();
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
                entity.Code = code;
                viewObject.WrapEntity(entity);
                m_ViewObject.CommodityAdditionalCodes.Add(viewObject);
            }
        }

        public void Create()
        {
            // this is always setup as an import by default
            var itemFavourite = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItemFavourite>();
            itemFavourite.IsImport = true;
            itemFavourite.IsExport = false;
            m_ViewObject = new CdsDeclarationItemFavouriteViewObject(itemFavourite);
            // A new favourite starts dirty, so accepting it without edits still reports a change
            // to the caller.
            m_ViewObject.IsDirty = true;
            m_View.SetBindingSource(m_ViewObject);

            Setup();
        }

        public object GetDialogOutput()
        {
            // Returns null for a cancelled or never-accepted dialog; callers must treat null as
            // "nothing to save".
            if (!m_UserAccepted)
            {
                return null;
            }

            return new CdsDeclarationItemFavouriteDialogOutputArgs
            {
                IsDirty = m_ViewObject.IsDirty,
                CdsDeclarationItemFavourite = m_ViewObject.WrappedEntity
            };
        }

        private void Setup()
        {
            // Removing before adding keeps exactly one subscription even if Setup runs again on
            // the same view object.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Points the preferential-origin lookup at the current view object, since it is
            // created only in Open or Create.
            m_CountryOfPreferentialOriginLookupBehaviour.SetViewObject(m_ViewObject);

            // A one-item binding source lets list-oriented presenters work on this single
            // favourite; the import flag is copied once here and then kept in step by
            // OnViewObjectPropertyChanged.
            m_ViewObjectWrapper = new ViewObjectWrapper(m_ViewObject.IsImport, new BindingSource
            {
                DataSource = new List<CdsDeclarationItemFavouriteViewObject> { m_ViewObject }
            });

            SetupCommodityCodes();

            SetupProcedureCodes();
        }

        private void SetupProcedureCodes()
        {
            m_ProcedureCodesPresenter.SetupPresenter(m_ViewObjectWrapper);
            m_View.SetProcedureCodesControl(m_ProcedureCodesPresenter.View);

            // The grid key selects which grid the expanding list presenter shows; the toggle
            // behaviour is set up after it because it takes that presenter as an argument.
            m_ExpandingCpcProcedureCodesListPresenter.Setup("grid://procedureCodeGrid", m_ViewObjectWrapper, 150);
            m_CpcCodesListBehaviour.Setup(m_View, m_ViewObjectWrapper, m_ExpandingCpcProcedureCodesListPresenter);
            m_View.SetProcedureCodesListControl(m_ExpandingCpcProcedureCodesListPresenter.View);
        }

        private void SetupCommodityCodes()
        {
            m_CommodityCodesPresenter.SetupPresenter(m_ViewObjectWrapper);
            m_View.SetCommodityCodesControl(m_CommodityCodesPresenter.View);

            // Same order as for procedure codes: the expanding list presenter first, then the
            // toggle behaviour that receives it, then its view is placed in the dialog.
            m_ExpandingCommodityAdditionalCodesListPresenter.Setup("grid://commodityAddCodeGrid", m_ViewObjectWrapper, 150);
            m_CommodityCodesListBehaviour.Setup(m_View, m_ViewObjectWrapper, m_ExpandingCommodityAdditionalCodesListPresenter);
            m_View.SetCommodityAdditionalCodesListControl(m_ExpandingCommodityAdditionalCodesListPresenter.View);
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to changes of the favourite type; the member name comes from an
            // expression, so a rename stays in step at compile time.
            if (e.PropertyName == Utilities.GetMemberName<CdsDeclarationItemFavouriteViewObject>(x => x.ItemFavouriteType))
            {
                // Switching to export clears the preference and the preferential origin country,
                // so those values are lost even if the user switches back to import.
                if (m_ViewObject.ItemFavouriteType == ItemFavouriteTypeEnum.Export)
                {
                    m_ViewObject.Preference = null;
                    m_ViewObject.CountryOfPreferentialOrigin = null;
                    m_ViewObject.IsImport = false;
                    m_ViewObject.IsExport = true;
                    // Setting the wrapper flag raises its PropertyChanged, which is how presenters
                    // bound to the wrapper learn of the switch.
                    m_ViewObjectWrapper.IsImport = false;
                }
                else
                {
                    m_ViewObject.IsImport = true;
                    m_ViewObject.IsExport = false;
                    m_ViewObjectWrapper.IsImport = true;
                }
            }
        }

        /// <summary>
        /// Adapts the single view object to the import/export host shape that the code presenters
        /// and list behaviours take.
        /// </summary>
        private class ViewObjectWrapper : IHostImportExportItemsViewObject, INotifyPropertyChanged
        {
            private bool m_IsImport;

            public bool IsImport
            {
                get { return m_IsImport; }
                // Raises PropertyChanged on every set, even when the value is unchanged.
                set
                {
                    m_IsImport = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsImport)));
                }
            }

            public BindingSource ItemsBindingSource
            {
                get;
            }

            public bool IsDirty
            {
                get;
                set;
            }

            public ViewObjectWrapper(bool isImport, BindingSource itemsBindingSource)
            {
                // Set before anyone can subscribe, so this first notification reaches no handler.
                IsImport = isImport;
                ItemsBindingSource = itemsBindingSource;
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
