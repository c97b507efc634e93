/*
 * Drives the ICS party editor. It binds an IcsPartyViewObject to the party control, builds the
 * contact-details grid with its toolbar and context-menu actions, and routes account lookups,
 * account opening and clearing of the party. SetBindingSource must run before the handlers,
 * because they read m_ViewObject and its wrapped entity; ResetBindingSource later swaps in another
 * view object without rebuilding the grid. Contact rows live both as view objects in
 * ContactDetails and as communication entities on the wrapped entity, and adding or deleting
 * changes both. Limits from SetFieldLengthOnProperties trim the values a lookup has filled in.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;
using System;
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl
{
    public class IcsPartyPresenter : IIcsPartyLookupPresenter, IIcsPartyPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IcsPartyViewObject m_ViewObject;
        /// <summary>
        /// These are the maximum lengths per party field, and they stay null until
        /// SetFieldLengthOnProperties supplies them. A null limit, or one of zero or less, leaves
        /// that field untrimmed.
        /// </summary>
        private int? m_IdentificationNumberLength = null;
        private int? m_NameLength = null;
        private int? m_PremisesNumberLength = null;
        private int? m_StreetLength = null;
        private int? m_Street2Length = null;
        private int? m_CityLength = null;
        private int? m_CountyLength = null;
        private int? m_PostCodeLength = null;
        private int? m_PoBoxLength = null;
        /// <summary>
        /// Resolved under the key "ICountryLookup-IcsParty"; it supplies CountryLookupCommand and
        /// is pointed at each newly bound view object.
        /// </summary>
        private readonly ILookupBehaviour<IcsPartyViewObject> m_CountryLookupBehaviour;

        #region Properties

        public ICommand ClearDetailsCommand { get; private set; }
        public IIcsPartyControl View { get; private set; }
        public ICommand LookupAccountCommand { get; set; }
        public ICommand ViewLookupInvokedCommand { get; private set; }
        public ICommand ShowAccountCommand { get; private set; }
        public ICommand ManualAccountLookupCommand { get; private set; }
        public ICommand CountryLookupCommand { get; private set; }
        
        #region ListPresenter

        /// <summary>
        /// Grid presenter for the contact rows. Its SelectedRows drives deletion, and its
        /// DataSource is replaced on each bind or rebind.
        /// </summary>
        protected IToolbarGridPresenter<IcsPartyContactDetailsViewObject> ListPresenter { get; private set; }
        private IcsPartyContactDetailsViewObject m_ContactDetailsViewObject;

        public ICommand DeleteContactCommand { get; set; }
        public ICommand AddContactCommand { get; set; }

        #endregion

        #endregion

        #region Constructor
        public IcsPartyPresenter(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, IIcsPartyControl view, IToolbarGridPresenter<IcsPartyContactDetailsViewObject> listPresenter, ILookupBehaviourFactory<IcsPartyViewObject> partyLookupBehaviourFactory)
        {
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            View = view;
            ListPresenter = listPresenter;
            // Must be resolved before CreateCommands, which reads LookupCommand from this
            // behaviour; in the other order that read would throw a NullReferenceException.
            m_CountryLookupBehaviour = partyLookupBehaviourFactory.Resolve(string.Format("{0}-IcsParty", "ICountryLookup"));
            CreateCommands(commandFactory);
        }

        #region IIcsPartyLookupPresenter Implementation

        #region Commands

        /// <summary>
        /// Each command wraps a private handler through the factory, except CountryLookupCommand,
        /// which is taken as is from the country lookup behaviour. LookupAccountCommand is not
        /// created here; it stays null until set from outside, and the lookup handlers allow for
        /// that.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            ClearDetailsCommand = commandFactory.CreateDelegateCommand<object>(ClearDetailsCommandHandler);
            ViewLookupInvokedCommand = commandFactory.CreateDelegateCommand<IcsPartyLookupArgs>(ViewLookupInvokedCommandHandler);
            ShowAccountCommand = commandFactory.CreateDelegateCommand<object>(ShowAccountCommandHandler);
            ManualAccountLookupCommand = commandFactory.CreateDelegateCommand<ManualAccountLookupArgs>(ManualAccountLookupCommandHandler);
            AddContactCommand = commandFactory.CreateDelegateCommand<object>(AddContactCommandHandler);
            DeleteContactCommand = commandFactory.CreateDelegateCommand<object>(DeleteContactCommandHandler);
            CountryLookupCommand = m_CountryLookupBehaviour.LookupCommand;
        }

        #region List Commands

        /// <summary>
        /// Removes the first selected row from both the view-object list and the entity's
        /// Communication collection, then marks the party dirty. Nothing happens if the view is
        /// invalid or no row is selected, and only one row goes per call.
        /// </summary>
        private void DeleteContactCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            var viewObject = ListPresenter.SelectedRows.FirstOrDefault();
            if (viewObject == null)
            {
                return;
            }

            m_ViewObject.ContactDetails.Remove(viewObject);
            m_ViewObject.WrappedEntity.Communication.Remove(viewObject.WrappedEntity);
            m_ViewObject.IsDirty = true;
        }

        private void AddContactCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            // Caps the list at nine contact rows; a tenth add is ignored without any message.
            if (m_ViewObject.ContactDetails.Count == 9)
            {
                return;
            }

            // Refuses a new row while the last one is still empty, so repeated adds cannot stack
            // blank rows.
            var lastDetails = m_ViewObject.ContactDetails.LastOrDefault();
            if (lastDetails != null && lastDetails.IsEmpty)
            {
                return;
            }

            // A fresh communication entity is wrapped in a new row view object and added to both
            // collections, keeping the grid list and the entity in step.
            var communicationEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();
            var viewObject = new IcsPartyContactDetailsViewObject();
            viewObject.WrapEntity(communicationEntity);
            m_ViewObject.ContactDetails.Add(viewObject);

            m_ViewObject.WrappedEntity.Communication.Add(communicationEntity);
            m_ViewObject.IsDirty = true;
        }
        
        #endregion

        /// <summary>
        /// Blanks every party field, including the account link, type of person and short code, and
        /// empties both contact collections. It runs only when a view object is bound and does not
        /// validate the view first.
        /// </summary>
        private void ClearDetailsCommandHandler(object obj)
        {
            if (m_ViewObject == null)
            {
                return;
            }

            m_ViewObject.IdentificationNumber = null;
            m_ViewObject.PremisesNumber = null;
            m_ViewObject.Name = null;
            m_ViewObject.Street = null;
            m_ViewObject.Street2 = null;
            m_ViewObject.City = null;
            m_ViewObject.County = null;
            m_ViewObject.PostCode = null;
            m_ViewObject.Country = null;
            m_ViewObject.PoBox = null;
            m_ViewObject.AssociatedAccountId = null;
            m_ViewObject.TypeOfPerson = null;
            m_ViewObject.ShortCode = null;

            m_ViewObject.ContactDetails?.Clear();
            m_ViewObject.WrappedEntity.Communication?.Clear();
        }

        /// <summary>
        /// Publishes OpenAccountByIdEvent with an identifier built from AssociatedAccountId. When
        /// no account id is linked, nothing is published.
        /// </summary>
        private void ShowAccountCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            if (m_ViewObject?.AssociatedAccountId == null)
            {
                return;
            }

            var entityId = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.AssociatedAccountId.Value);
            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(entityId);
        }
        /// <summary>
        /// Runs the externally supplied lookup first and trims afterwards, so the length limits
        /// apply to the values the lookup wrote; trimming first would be overwritten.
        /// </summary>
        private void ViewLookupInvokedCommandHandler(IcsPartyLookupArgs args)
        {
            LookupAccountCommand?.Execute(args);
            SetFieldLength(args);
        }

        /// <summary>
        /// A lifted comparison such as m_NameLength &gt; 0 is false when the length is null, so a
        /// field with no limit, or with a limit of zero or less, stays as it is.
        /// </summary>
        private void SetFieldLength(IcsPartyLookupArgs args)
        {
            if (args?.PartyViewObject == null)
            {
                return;
            }
            
            if (m_IdentificationNumberLength > 0)
            {
                args.PartyViewObject.IdentificationNumber = TrimToLength(args.PartyViewObject.IdentificationNumber, m_IdentificationNumberLength.Value);
            }
            if (m_NameLength > 0)
            {
                args.PartyViewObject.Name = TrimToLength(args.PartyViewObject.Name, m_NameLength.Value);
            }
            if (m_PremisesNumberLength > 0)
            {
                args.PartyViewObject.PremisesNumber = TrimToLength(args.PartyViewObject.PremisesNumber, m_PremisesNumberLength.Value);
            }
            if (m_StreetLength > 0)
            {
                args.PartyViewObject.Street = TrimToLength(args.PartyViewObject.Street, m_StreetLength.Value);
            }
            if (m_Street2Length > 0)
            {
                args.PartyViewObject.Street2 = TrimToLength(args.PartyViewObject.Street2, m_Street2Length.Value);
            }
            if (m_CityLength > 0)
            {
                args.PartyViewObject.City = TrimToLength(args.PartyViewObject.City, m_CityLength.Value);
            }
            if (m_CountyLength > 0)
            {
                args.PartyViewObject.County = TrimToLength(args.PartyViewObject.County, m_CountyLength.Value);
            }
            if (m_PostCodeLength > 0)
            {
                args.PartyViewObject.PostCode = TrimToLength(args.PartyViewObject.PostCode, m_PostCodeLength.Value);
            }
            if (m_PoBoxLength > 0)
            {
                args.PartyViewObject.PoBox = TrimToLength(args.PartyViewObject.PoBox, m_PoBoxLength.Value);
            }
        }

        /// <summary>
        /// Null or empty input, and strings within the limit, come back unchanged. Longer strings
        /// keep their first maxLength characters, e.g. "ABCDEFGH" with 5 gives "ABCDE".
        /// </summary>
        private static string TrimToLength(string partyField, int maxLength)
        {
            if (string.IsNullOrEmpty(partyField) || partyField.Length <= maxLength)
            {
                return partyField;
            }

            return partyField.Substring(0, maxLength);
        }

        /// <summary>
        /// Starts a lookup from text typed into the identification number or name field, and needs
        /// a bound view object. It skips the lookup when no lookup command is set, when the text is
        /// empty, or when the text matches the field's current value ignoring case (e.g. current
        /// "acme" and typed "ACME").
        /// </summary>
        private void ManualAccountLookupCommandHandler(ManualAccountLookupArgs args)
        {
            if (LookupAccountCommand == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(args.FilterText))
            {
                return;
            }

            // Any property name other than IdentificationNumber is compared against Name. A null
            // current value becomes empty so that Equals can be called on it.
            var currentFilterText = args.PropertyName == "IdentificationNumber"
                ? m_ViewObject.IdentificationNumber ?? string.Empty
                : m_ViewObject.Name ?? string.Empty;

            if (currentFilterText.Equals(args.FilterText, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            // The lookup receives the typed text and the bound party view object, and is flagged
            // as not manual.
            var searchArgs = new IcsPartyLookupArgs
                             {
                                 FilterText = args.FilterText,
                                 IsManualLookup = false,
                                 PartyViewObject = m_ViewObject
                             };
            LookupAccountCommand.Execute(searchArgs);
        }
        #endregion

        #endregion

        #region IDeclarationPartyControlPresenter Implementation

        /// <summary>
        /// Binds a party for the first time. It wires the view and presenter, then builds the
        /// contact grid and registers add and delete on both the toolbar and the context menu. It
        /// then binds the grid to ContactDetails, places the grid in the view and finally points
        /// the country lookup at the same view object.
        /// </summary>
        public void SetBindingSource(IcsPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
            View.Presenter = this;
            View.SetBindingSource(m_ViewObject);

            // The contact type column is a combo box whose entries start with a two-letter code,
            // and the mask [A-Z]{2} allows exactly two capital letters. ParseEditValue keeps the
            // trimmed text before the first dash: "EM - Email" splits into "EM " and " Email" and
            // yields "EM". Empty input, or input without a dash, passes through unchanged.
            var gridBuilder = m_UnityContainer.Resolve<ISequoiaEntityGridBuilder>(Constants.GridBuilderNames.IcsDeclarationPartyContactDetailsGridBuilderName);
            ((IComboBoxColumnSettingsProvider)gridBuilder).AddLookupEditColumnSetting(Constants.GridConstants.IcsPartyContactTypeLookup, new ComboBoxColumnSettings
            {
                ComboBoxItems = new List<string>{"EM - Email", "TE - Telephone"},
                EditMask = "[A-Z]{2}",
                ParseEditValue = (input) => string.IsNullOrEmpty(input) || !input.Contains("-") ? input : input.Split(new[] {'-'}, 2)[0].Trim()
            });

            ListPresenter.BuildGrid(gridBuilder);
            ListPresenter.AddStaticToolbarItem("Contact Details");
            ListPresenter.AddToolbarItemOnly(null, Resources.Add, 10, AddContactCommand, BarItemLinkAlignment.Right);
            ListPresenter.AddContextMenuOnly("Add", Resources.Add, 10, AddContactCommand, true);
            ListPresenter.AddToolbarItemOnly(null, Resources.clear, 20, DeleteContactCommand, BarItemLinkAlignment.Right);
            ListPresenter.AddContextMenuOnly("Delete", Resources.clear, 20, DeleteContactCommand, true);
            // The down-arrow command reuses AddContactCommand, so the same validation, empty-row
            // check and nine-row cap apply.
            ListPresenter.DownArrowCommand = AddContactCommand;
            ListPresenter.DataSource = new BindingSource { DataSource = m_ViewObject.ContactDetails };
            ListPresenter.RemoveExpandControl();

            View.SetGrid(ListPresenter.View);
            m_CountryLookupBehaviour.SetViewObject(m_ViewObject);
        }

        /// <summary>
        /// Switches to another party without rebuilding the grid or its toolbar. Only the view
        /// binding, the grid data source and the country lookup target are replaced.
        /// </summary>
        public void ResetBindingSource(IcsPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
            View.Presenter = this;
            View.SetBindingSource(m_ViewObject);

            ListPresenter.DataSource = new BindingSource { DataSource = m_ViewObject.ContactDetails };
            m_CountryLookupBehaviour.SetViewObject(m_ViewObject);
        }

        public void SetMaskOnView(PartyControlMaskArgs args)
        {
            View.SetMaskOnEditControls(args);
        }

        /// <summary>
        /// Stores the limits that SetFieldLength uses. They apply from the next lookup on and do
        /// not change values already in the view object.
        /// </summary>
        public void SetFieldLengthOnProperties(PartyControlFieldLengthArgs args)
        {
            m_IdentificationNumberLength = args.IdentificationNumberLength;
            m_NameLength = args.NameLength;
            m_PremisesNumberLength = args.PremisesNumberLength;
            m_StreetLength = args.StreetLength;
            m_Street2Length = args.Street2Length;
            m_CityLength = args.CityLength;
            m_CountyLength = args.CountyLength;
            m_PostCodeLength = args.PostCodeLength;
            m_PoBoxLength = args.PoBoxLength;
        }

        public void HidePartyTypeControl()
        {
            View.HidePartyTypeControl();
        }

        public void SetPartyCaption(string caption)
        {
            View.PartyTypeCaption = caption;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Optional maximum lengths per field, passed to SetFieldLengthOnProperties; null means that
    /// field has no limit.
    /// </summary>
    public class PartyControlFieldLengthArgs
    {
        public int? IdentificationNumberLength { get; set; }

        public int? NameLength { get; set; }

        public int? PremisesNumberLength { get; set; }

        public int? StreetLength { get; set; }

        public int? Street2Length { get; set; }

        public int? CityLength { get; set; }

        public int? CountyLength { get; set; }

        public int? PostCodeLength { get; set; }

        public int? CountryLength { get; set; }

        public int? PoBoxLength { get; set; }
    }

    public class PartyControlMaskArgs
    {
        public string IdentificationNumber { get; set; }

        public string Name { get; set; }

        public string PremisesNumber { get; set; }

        public string Street { get; set; }

        public string Street2 { get; set; }

        public string City { get; set; }

        public string County { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }

        public string PoBox { get; set; }

        public string ContactInformation { get; set; }
    }

    /// <summary>
    /// Arguments for an account lookup: the filter text, the party view object the lookup works on,
    /// and whether the lookup was started manually.
    /// </summary>
    public class IcsPartyLookupArgs
    {
        public string FilterText { get; set; }
        public IcsPartyViewObject PartyViewObject { get; set; }
        public bool IsManualLookup { get; set; }
    }
}
