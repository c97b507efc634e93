/*
 * Presents a party (identification number, name, address, country, associated account and optional
 * contact details) through a view that is resolved from the Unity container the first time a
 * binding source is set, so SetBindingSource must run before any member that touches View. The
 * one-argument SetBindingSource resolves an address control; the three-argument overload resolves
 * a contact-only or combined address-and-contact control. Commands are built in the constructor:
 * lookups go out through the externally assigned LookupAccountCommand and are trimmed to
 * configured field lengths, and account display is published on the event aggregator. Add-to-CRM
 * runs a caller-supplied delegate and copies its result back. A PropertyChanged subscription on
 * the bound view object keeps the add-to-CRM button visible only while no account is associated.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.PartyControl
{
    using System;

    using CYRETIX.Sequoia.Client.Interface.CdsLists;
    using CYRETIX.Sequoia.Client.Interface.PartyControl;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
    using CYRETIX.Sequoia.Client.Interface.TagableControl;

    /// <summary>
    /// The PartyPresenter
    /// </summary>
    public class PartyPresenter : IPartyLookupPresenter, IPartyPresenter, ICdsToggleableControl, ITagableControl, IConditionalControl
    {
        /// <summary>
        /// The m_UnityContainer
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// The m_EventAggregator
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The m_DomainEntitiesProvider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The m_ViewObject
        /// </summary>
        private IPartyViewObject m_ViewObject;

        /// <summary>
        /// Gets the View
        /// </summary>
        public IPartyControl View { get; private set; }

        /// <summary>
        /// Gets or sets the ViewLookupInvokedCommand
        /// </summary>
        public ICommand ViewLookupInvokedCommand { get; set; }

        /// <summary>
        /// Gets the ShowAccountCommand
        /// </summary>
        public ICommand ShowAccountCommand { get; private set; }

        /// <summary>
        /// Gets or sets the LookupAccountCommand
        /// </summary>
        public ICommand LookupAccountCommand { get; set; }

        /// <summary>
        /// Gets the ClearDetailsCommand
        /// </summary>
        public ICommand ClearDetailsCommand { get; private set; }

        /// <summary>
        /// Gets the ManualAccountLookupCommand
        /// </summary>
        public ICommand ManualAccountLookupCommand { get; private set; }

        /// <summary>
        /// Gets the CountryLookupCommand
        /// </summary>
        public ICommand CountryLookupCommand { get; private set; }

        /// <summary>
        /// Gets the AddToCrmCommand
        /// </summary>
        public ICommand AddToCrmCommand { get; private set; }

        /// <summary>
        /// Its LookupCommand is exposed as CountryLookupCommand, and it is handed each view object
        /// passed to SetBindingSource.
        /// </summary>
        private readonly ILookupBehaviour<IPartyViewObject> m_CountryLookupBehaviour;

        /// <summary>
        /// Set only by SetPartyType, so it stays null until that runs.
        /// </summary>
        private string m_Tag;
        public string Tag => m_Tag;

        /// <summary>
        /// The m_NameLength
        /// </summary>
        private int? m_NameLength;

        /// <summary>
        /// The m_StreetLength
        /// </summary>
        private int? m_StreetLength;

        /// <summary>
        /// The m_IdentificationNumberLength
        /// </summary>
        private int? m_IdentificationNumberLength;

        /// <summary>
        /// The m_CityLength
        /// </summary>
        private int? m_CityLength;

        /// <summary>
        /// The m_PostCodeLength
        /// </summary>
        private int? m_PostCodeLength;

        /// <summary>
        /// The m_ViewInitialised
        /// </summary>
        private bool m_ViewInitialised;

        /// <summary>
        /// The m_ContactDetailsViewObject
        /// </summary>
        private IPartyContactDetailsViewObject m_ContactDetailsViewObject;

        /// <summary>
        /// The m_AddToCrmDelegate
        /// </summary>
        private Func<IPartyViewObject, IPartyViewObject> m_AddToCrmDelegate;

        /// <summary>
        /// Initialises a new instance of the <see cref="PartyPresenter"/> class.
        /// </summary>
        /// <param name="unityContainer">The unityContainer<see cref="IUnityContainer"/></param>
        /// <param name="commandFactory">The commandFactory<see cref="IDelegateCommandFactory"/></param>
        /// <param name="eventAggregator">The eventAggregator<see cref="IEventAggregator"/></param>
        /// <param name="domainEntitiesProvider">The domainEntitiesProvider<see cref="IDomainEntitiesProvider"/></param>
        /// <param name="partyLookupBehaviourFactory">The partyLookupBehaviourFactory<see cref="ILookupBehaviourFactory{IPartyViewObject}"/></param>
        public PartyPresenter(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, ILookupBehaviourFactory<IPartyViewObject> partyLookupBehaviourFactory)
        {
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The key is formatted to "ICountryLookup-Party".
            m_CountryLookupBehaviour = partyLookupBehaviourFactory.Resolve(string.Format("{0}-{1}", "ICountryLookup", "Party"));

            // Must follow the lookup behaviour's resolution, because CreateCommands reads that
            // behaviour's LookupCommand.
            this.CreateCommands(commandFactory);
        }

        /// <summary>
        /// Creates all commands
        /// </summary>
        /// <param name="commandFactory">The Command Factory<see cref="IDelegateCommandFactory"/></param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            this.ClearDetailsCommand = commandFactory.CreateDelegateCommand<object>(this.ClearDetailsCommandHandler);
            // LookupAccountCommand is not created here; it is assigned from outside, and this
            // handler forwards to it only when it is present.
            this.ViewLookupInvokedCommand = commandFactory.CreateDelegateCommand<PartyLookupArgs>(this.ViewLookupInvokedCommandHandler);
            this.ShowAccountCommand = commandFactory.CreateDelegateCommand<object>(this.ShowAccountCommandHandler);
            this.ManualAccountLookupCommand = commandFactory.CreateDelegateCommand<ManualAccountLookupArgs>(this.ManualAccountLookupCommandHandler);
            // The behaviour's own command is exposed as it is rather than being wrapped by the
            // factory.
            this.CountryLookupCommand = m_CountryLookupBehaviour.LookupCommand;
            this.AddToCrmCommand = commandFactory.CreateDelegateCommand<object>(this.AddToCrmCommandHandler);
        }

        /// <summary>
        /// Handles this.AddToCrmCommand
        /// </summary>
        /// <param name="obj">The Object<see cref="object"/></param>
        private void AddToCrmCommandHandler(object obj)
        {
            // m_AddToCrmDelegate must be set through SetAddToCrmFunction before this command runs;
            // it receives the bound view object and returns the party to copy back, or null to
            // leave the view object untouched.
            var account = m_AddToCrmDelegate(m_ViewObject);

            if (account == null)
            {
                return;
            }

            // InjectFrom copies properties with matching names and types onto the bound view
            // object itself rather than replacing it, so an AssociatedAccountId arriving this way
            // can hide the add-to-CRM button through OnViewObjectPropertyChanged.
            m_ViewObject.InjectFrom(account);
        }

        /// <summary>
        /// Handles this.ShowAccountCommand
        /// </summary>
        /// <param name="obj">The Object<see cref="object"/></param>
        private void ShowAccountCommandHandler(object obj)
        {
            // Nothing is published unless the view's own validation passes.
            if (!this.View.Validate())
            {
                return;
            }

            // An unbound presenter, or a party with no associated account, has nothing to open.
            if (m_ViewObject == null || m_ViewObject.AssociatedAccountId == null)
            {
                return;
            }

            // Only publishes the identifier built from the associated id; opening the account is
            // left to subscribers of OpenAccountByIdEvent.
            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.AssociatedAccountId.Value));
        }

        /// <summary>
        /// Handles this.ViewLookupInvokedCommand
        /// </summary>
        /// <param name="args">The Arguments<see cref="PartyLookupArgs"/></param>
        private void ViewLookupInvokedCommandHandler(PartyLookupArgs args)
        {
            // LookupAccountCommand is optional; without it, only the trimming below happens.
            if (this.LookupAccountCommand != null)
            {
                this.LookupAccountCommand.Execute(args);
            }

            // Runs after the lookup command, so any values in args.PartyViewObject by the time
            // Execute returns are also cut to the configured lengths.
            this.SetFieldLength(args);
        }

         /// <summary>
        /// The SetFieldLength
        /// </summary>
        /// <param name="args">The args<see cref="PartyLookupArgs"/></param>
        private void SetFieldLength(PartyLookupArgs args)
        {
            // Missing args, or args without a party view object, leave everything unchanged.
            if (args?.PartyViewObject == null)
            {
                return;
            }

            // This is a lifted comparison: a null limit compares false, so a null, zero or
            // negative limit means no trimming, and the cast is reached only when a value is
            // present.
            if (m_IdentificationNumberLength > 0)
            {
                args.PartyViewObject.IdentificationNumber = TrimToLength(args.PartyViewObject.IdentificationNumber, (int)m_IdentificationNumberLength);
            }

            if (m_NameLength > 0)
            {
                // For example, a NameLength of 5 turns "Northwind" into "North".
                args.PartyViewObject.Name = TrimToLength(args.PartyViewObject.Name, (int)m_NameLength);
            }

            if (m_StreetLength > 0)
            {
                args.PartyViewObject.Street = TrimToLength(args.PartyViewObject.Street, (int)m_StreetLength);
            }

            if (m_CityLength > 0)
            {
                args.PartyViewObject.City = TrimToLength(args.PartyViewObject.City, (int)m_CityLength);
            }

            if (m_PostCodeLength > 0)
            {
                args.PartyViewObject.PostCode = TrimToLength(args.PartyViewObject.PostCode, (int)m_PostCodeLength);
            }
        }

        /// <summary>
        /// The TrimToLength
        /// </summary>
        /// <param name="partyField">The partyField<see cref="string"/></param>
        /// <param name="maxLength">The maxLength<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        private static string TrimToLength(string partyField, int maxLength)
        {
            // Null and empty values are returned as they are, as are strings already within the
            // limit; only longer strings are cut.
            if (string.IsNullOrEmpty(partyField) ||
                partyField.Length <= maxLength)
            {
                return partyField;
            }

            // Keeps the first maxLength characters, e.g. "ABCDEFGH" with maxLength 3 gives "ABC";
            // the only caller, SetFieldLength, passes positive limits only.
            return partyField.Substring(0, maxLength);
        }

        /// <summary>
        /// Handles this.ClearDetailsCommand
        /// </summary>
        /// <param name="obj">The Object<see cref="object"/></param>
        private void ClearDetailsCommandHandler(object obj)
        {
            // Nothing is bound yet, so there is nothing to clear.
            if (m_ViewObject == null)
            {
                return;
            }

            m_ViewObject.IdentificationNumber = null;
            m_ViewObject.Name = null;
            m_ViewObject.Street = null;
            m_ViewObject.City = null;
            m_ViewObject.PostCode = null;
            m_ViewObject.Country = null;
            // Clearing the account link can make the add-to-CRM button visible again through
            // OnViewObjectPropertyChanged.
            m_ViewObject.AssociatedAccountId = null;
            m_ViewObject.ShortCode = null;

            // Contact details exist only after the three-argument SetBindingSource; the
            // one-argument overload sets this to null through ResetViewBindings.
            if (m_ContactDetailsViewObject == null)
            {
                return;
            }

            m_ContactDetailsViewObject.Contact = null;
            m_ContactDetailsViewObject.Email = null;
            m_ContactDetailsViewObject.PhoneNumber = null;
        }

        /// <summary>
        /// The SetBindingSource
        /// </summary>
        /// <param name="viewObject">The viewObject<see cref="IPartyViewObject"/></param>
        public void SetBindingSource(IPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Removing the handler before adding it keeps a single subscription when the same view
            // object is bound more than once.
            m_ViewObject.PropertyChanged -= this.OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += this.OnViewObjectPropertyChanged;

            // The view is resolved only once, so whichever SetBindingSource overload runs first
            // fixes the control type for the presenter's lifetime.
            if (!m_ViewInitialised)
            {
                View = m_UnityContainer.Resolve<IPartyAddressControl>();
                View.Presenter = this;
                m_ViewInitialised = true;
            }

            // Passes no contact details, so any contact view object from an earlier binding is
            // dropped.
            this.ResetViewBindings(m_ViewObject);
            // Sets the button for the account state at bind time, since the PropertyChanged
            // handler only reacts to later changes.
            this.SetVisibleStateOfAddToCrmButton();
            m_CountryLookupBehaviour.SetViewObject(viewObject);
        }

        /// <summary>
        /// The SetAddToCrmFunction
        /// </summary>
        /// <param name="addToCrmDelegate">The addToCrmDelegate<see cref="Func{IPartyViewObject, IPartyViewObject}"/></param>
        public void SetAddToCrmFunction(Func<IPartyViewObject, IPartyViewObject> addToCrmDelegate)
                {
            m_AddToCrmDelegate = addToCrmDelegate;
                }

        /// <summary>
        /// The OnViewObjectPropertyChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.ComponentModel.PropertyChangedEventArgs"/></param>
        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of AssociatedAccountId affects the button; nameof yields the plain
            // name "AssociatedAccountId".
            if (e.PropertyName == nameof(m_ViewObject.AssociatedAccountId))
            {
                this.SetVisibleStateOfAddToCrmButton();
            }
        }

        /// <summary>
        /// The SetVisibleStateOfAddToCrmButton
        /// </summary>
        private void SetVisibleStateOfAddToCrmButton()
        {
            // Only a view that is an IPartyAddressControl has the button toggled; any other view
            // is left alone.
            var partyControl = this.View as IPartyAddressControl;

            if (partyControl == null)
            {
                return;
            }

            // A null account id shows the button, and any value hides it.
            var shouldBeVisible = !m_ViewObject.AssociatedAccountId.HasValue;

            partyControl.ToggleAddToCrmButtonVisible(shouldBeVisible);
        }

        /// <summary>
        /// The ResetViewBindings
        /// </summary>
        /// <param name="viewObject">The viewObject<see cref="IPartyViewObject"/></param>
        /// <param name="contactDetailsViewObject">The contactDetailsViewObject<see cref="IPartyContactDetailsViewObject"/></param>
        private void ResetViewBindings(IPartyViewObject viewObject, IPartyContactDetailsViewObject contactDetailsViewObject = null)
        {
            // The view is tested as an address control, then a contact control, then an
            // address-and-contact control, and the first match receives the binding source; a view
            // matching none of these is not bound.
            var addressControl = this.View as IPartyAddressControl;
            if (addressControl != null)
            {
                addressControl.SetBindingSource(viewObject);
            }
            else
            {
                var contactControl = this.View as IPartyContactControl;
                if (contactControl != null)
                {
                    contactControl.SetBindingSource(viewObject, contactDetailsViewObject);
                }
                else
                {
                    var control = this.View as IPartyAddressAndContactControl;
                    if (control != null)
                    {
                        control.SetBindingSource(viewObject, contactDetailsViewObject);
                    }
                }
            }

            // Both callers assign m_ViewObject before calling, so this detaches and re-attaches
            // the handler on the same object, leaving exactly one subscription.
            m_ViewObject.PropertyChanged -= this.OnViewObjectPropertyChanged;
            m_ViewObject = viewObject;
            m_ViewObject.PropertyChanged += this.OnViewObjectPropertyChanged;
            // Overwritten on every call, with null when no contact details are passed.
            m_ContactDetailsViewObject = contactDetailsViewObject;
        }

        /// <summary>
        /// The SetBindingSource
        /// </summary>
        /// <param name="viewObject">The viewObject<see cref="IPartyViewObject"/></param>
        /// <param name="contactDetailsViewObject">The contactDetailsViewObject<see cref="IPartyContactDetailsViewObject"/></param>
        /// <param name="partyControlType">The partyControlType<see cref="PartyControlType"/></param>
        public void SetBindingSource(IPartyViewObject viewObject, IPartyContactDetailsViewObject contactDetailsViewObject, PartyControlType partyControlType)
        {
            m_ViewObject = viewObject;
            m_ContactDetailsViewObject = contactDetailsViewObject;

            // The control type is chosen only on the first binding; later calls ignore
            // partyControlType.
            if (!m_ViewInitialised)
            {
                // ContactOnly gets a contact control; every other PartyControlType gets the
                // combined address-and-contact control.
                if (partyControlType == PartyControlType.ContactOnly)
                {
                    this.View = m_UnityContainer.Resolve<IPartyContactControl>();
                }
                else
                {
                    this.View = m_UnityContainer.Resolve<IPartyAddressAndContactControl>();
                }

                this.View.Presenter = this;
                m_ViewInitialised = true;
            }

            // Binds both objects and records the contact details, so ClearDetailsCommand can later
            // clear them as well.
            this.ResetViewBindings(m_ViewObject, contactDetailsViewObject);
            m_CountryLookupBehaviour.SetViewObject(viewObject);
        }

        /// <summary>
        /// The SetPartyType
        /// </summary>
        /// <param name="caption">The caption<see cref="string"/></param>
        /// <param name="tag">The tag<see cref="string"/></param>
        public void SetPartyType(string caption, string tag)
        {
            // View must already exist, so SetBindingSource has to be called first; the tag is only
            // stored and read back through Tag.
            this.View.PartyTypeCaption = caption;
            m_Tag = tag;
        }

        /// <summary>
        /// The SetReadOnly
        /// </summary>
        /// <param name="readOnly">The readOnly<see cref="bool"/></param>
        public void SetReadOnly(bool readOnly)
        {
            this.View.ReadOnly = readOnly;
        }

        /// <summary>
        /// Set interactive typing masking rules
        /// </summary>
        /// <param name="args">The args<see cref="PartyControlMaskArgs"/></param>
        public void SetMaskOnView(PartyControlMaskArgs args)
        {
            this.View.SetMaskOnEditControls(args);
        }

        /// <summary>
        /// The SetFieldLengthOnProperties
        /// </summary>
        /// <param name="args">The args<see cref="PartyControlFieldLengthArgs"/></param>
        public void SetFieldLengthOnProperties(PartyControlFieldLengthArgs args)
        {
            // The values are only stored here and take effect on the next view lookup through
            // SetFieldLength; a null or non-positive length disables trimming for that field.
            m_IdentificationNumberLength = args.IdentificationNumberLength;
            m_NameLength = args.NameLength;
            m_StreetLength = args.StreetLength;
            m_CityLength = args.CityLength;
            m_PostCodeLength = args.PostCodeLength;
        }

        /// <summary>
        /// The OverrideWidthOfPartyDescriptionColumn
        /// </summary>
        /// <param name="width">The width<see cref="int"/></param>
        public void OverrideWidthOfPartyDescriptionColumn(int width)
        {
            this.View.OverrideWidthOfPartyDescriptionColumn(width);
        }

        /// <summary>
        /// The ToggleOptionalState
        /// </summary>
        /// <param name="isOptional">The isOptional<see cref="bool"/></param>
        public void ToggleOptionalState(bool isOptional)
        {
            this.View.ToggleOptionalState(isOptional);
        }

        /// <summary>
        /// The ToggleReadOnlyState
        /// </summary>
        /// <param name="isEditable">The isEditable<see cref="bool"/></param>
        public void ToggleReadOnlyState(bool isEditable)
        {
            // Inverts the flag: passing true for isEditable clears ReadOnly, and passing false
            // sets it.
            this.View.ReadOnly = !isEditable;
        }

        /// <summary>
        /// The ManualAccountLookupCommandHandler
        /// </summary>
        /// <param name="args">The args<see cref="ManualAccountLookupArgs"/></param>
        private void ManualAccountLookupCommandHandler(ManualAccountLookupArgs args)
        {
            // Without an external lookup command, there is nothing to run.
            if (this.LookupAccountCommand == null)
            {
                return;
            }

            // An empty filter never starts a lookup.
            if (string.IsNullOrEmpty(args.FilterText))
            {
                return;
            }

            // Compares against IdentificationNumber when the edited property is
            // "IdentificationNumber" and against Name for any other property name, so m_ViewObject
            // must already be bound.
            var controlValue = args.PropertyName == nameof(m_ViewObject.IdentificationNumber) ? m_ViewObject.IdentificationNumber : m_ViewObject.Name;

            // A filter equal to the current value, ignoring case, means nothing changed: for
            // example, Name "ACME" with filter "acme" skips the lookup.
            if (string.Equals(controlValue, args.FilterText, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // Sends IsManualLookup false with the bound view object, the same command used by
            // ViewLookupInvokedCommand but without the length trimming applied afterwards.
            this.LookupAccountCommand.Execute(
                new PartyLookupArgs
                {
                    FilterText = args.FilterText,
                    IsManualLookup = false,
                    PartyViewObject = m_ViewObject
                });
        }

        /// <summary>
        /// Maps a condition onto the view: Optional marks the control as optional and ReadOnly
        /// makes it read-only; both only switch a state on, never off.
        /// </summary>
        public void SetControlCondition(ControlConditionEnum condition)
        {
            switch (condition)
            {
                case ControlConditionEnum.Optional:
                    View.ToggleOptionalState(true);
                    break;
                case ControlConditionEnum.ReadOnly:
                    View.ReadOnly = true;
                    break;
                default:
                    // Any other condition value is rejected with ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException(nameof(condition), condition, null);
            }
        }
    }
}
