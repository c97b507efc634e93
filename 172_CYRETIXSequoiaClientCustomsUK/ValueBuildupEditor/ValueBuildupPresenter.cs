/*
 * Connects a value build-up view to lookup dialogs that pick an airport of loading and five charge
 * currencies for the declaration being edited. The constructor stores its services, creates the
 * six lookup commands and then hands itself to the view. SetBindingSource must run before any
 * command handler or UpdateViewMode, since they all cast the binding source's Current item to a
 * Declaration. Each handler opens a lookup seeded with the command argument as search text. If a
 * record is chosen, the handler writes it onto the current declaration's SadHeader.ValueBuildup
 * and refreshes the bindings. If nothing is chosen, the declaration is left unchanged.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.ValueBuildupEditor
{
    public class ValueBuildUpPresenter : IValueBuildUpPresenter, IDeclarationHeaderSupplementaryControlPresenter
    {
        #region Member Variables

        /// <summary>
        /// Set by SetBindingSource and read by every handler and by UpdateViewMode; until then it
        /// is null, so those calls would throw.
        /// </summary>
        private BindingSource m_BindingSource;

        #endregion
        #region IDeclarationHeaderSupplementaryControlPresenter Members

        public Control SupplementaryControl
        {
            // Returns null when the view implementation is not itself a Control.
            get { return View as Control; }
        }

        #endregion
        #region Public Properties

        public IValueBuildUpView View { get; set; }

        /// <summary>
        /// The single dialog service behind all six lookups; the airport lookup calls it directly,
        /// the five currency lookups go through LookupCurrency.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; set; }

        /// <summary>
        /// Not set by the constructor; its current value is passed into every lookup dialog and,
        /// once, to the view in SetBindingSource.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }
        #endregion
        #region Commands 

        /// <summary>
        /// Assigned once in CreateCommands during construction; the private setters keep callers
        /// from replacing them.
        /// </summary>
        public ICommand LookupAirportOfLoadingCommand { get; private set; }
        public ICommand LookupFreightChargeCurrencyCommand { get; private set; }
        public ICommand LookupAllowableChargeCurrencyCommand { get; private set; }
        public ICommand LookupInsuranceCurrencyCommand { get; private set; }
        public ICommand LookupOtherChargeCurrencyCommand { get; private set; }
        public ICommand LookupVatAdjustmentCurrencyCommand { get; private set; }
        #endregion

        public ValueBuildUpPresenter(IValueBuildUpView view,
                                     ILookupDialogService lookupDialogService,
                                     IDelegateCommandFactory delegateCommandFactory)
        {
            View = view;
            LookupDialogService = lookupDialogService;
            DelegateCommandFactory = delegateCommandFactory;

            // Runs before the view receives the presenter, so all six command properties are
            // already populated when the view can first reach them.
            CreateCommands();

            View.Presenter = this;
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Kept so later handlers can reach the current Declaration.
            m_BindingSource = bindingSource;
            // The view receives whatever PersistenceController holds at this moment, so that
            // property should be assigned before this call.
            View.SetBindingSource(bindingSource, PersistenceController);
        }

        #region Private Methods

        private void CreateCommands()
        {
            // Commands carry an object argument; each handler reads it with "as string", so a
            // non-string argument becomes a null search text rather than an error.
            LookupAirportOfLoadingCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupAirportOfLoadingCommandHandler);
            LookupAllowableChargeCurrencyCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupAllowableChargeCurrencyCommandHandler);
            LookupFreightChargeCurrencyCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupFreightChargeCurrencyCommandHandler);
            LookupInsuranceCurrencyCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupInsuranceCurrencyCommandHandler);
            LookupOtherChargeCurrencyCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupOtherChargeCurrencyCommandHandler);
            LookupVatAdjustmentCurrencyCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupVatAdjustmentCurrencyCommandHandler);
        }

        /// <summary>
        /// Uses the same pattern as the other currency handlers: look up, stop if nothing was
        /// chosen, assign the result to one currency field, then call ResetBindings(false). The
        /// false means only values changed, not the data's schema, so bound controls simply re-read
        /// the new value.
        /// </summary>
        private void LookupVatAdjustmentCurrencyCommandHandler(object eventArgs)
        {
            Currency result = LookupCurrency(eventArgs as string, Resources.VatCurrencyCaption);

            // Cancelling or closing the dialog leaves the existing VAT adjustment currency
            // untouched and skips the binding refresh.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result)) return;

            //Set the property on the data 
            ((Declaration)m_BindingSource.Current).SadHeader.ValueBuildup.VatValueAdjustmentCurr = result;

            //Force the UI to update
            m_BindingSource.ResetBindings(false);
        }

        private void LookupOtherChargeCurrencyCommandHandler(object eventArgs)
        {
            Currency result = LookupCurrency(eventArgs as string, Resources.OtherChargesCurrencyCaption);

            // No choice, no change: OtherChargesCurr keeps its previous value.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result)) return;

            //Set the property on the data 
            ((Declaration)m_BindingSource.Current).SadHeader.ValueBuildup.OtherChargesCurr = result;

            //Force the UI to update
            m_BindingSource.ResetBindings(false);
        }

        private void LookupInsuranceCurrencyCommandHandler(object eventArgs)
        {
            Currency result = LookupCurrency(eventArgs as string, Resources.InsuranceCurrencyCaption);
            
            // No choice, no change: InsuranceCurr keeps its previous value.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result)) return;

            //Set the property on the data 
            ((Declaration)m_BindingSource.Current).SadHeader.ValueBuildup.InsuranceCurr = result;

            //Force the UI to update
            m_BindingSource.ResetBindings(false);
        }

        private void LookupFreightChargeCurrencyCommandHandler(object eventArgs)
        {
            Currency result = LookupCurrency(eventArgs as string, Resources.FreightChargesCurrencyCaption);

            // No choice, no change: FreightChargeCurr keeps its previous value.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result)) return;

            //Set the property on the data 
            ((Declaration)m_BindingSource.Current).SadHeader.ValueBuildup.FreightChargeCurr = result;

            //Force the UI to update
            m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// This "allowable charge" command writes DiscountCurr and uses the discount caption for
        /// its dialog.
        /// </summary>
        private void LookupAllowableChargeCurrencyCommandHandler(object eventArgs)
        {
            Currency result = LookupCurrency(eventArgs as string, Resources.DiscountCurrencyCaption);
        
            // No choice, no change: DiscountCurr keeps its previous value.
            if (BusinessObjectFunctions.IsBusinessObjectNull(result)) return;

            //Set the property on the data 
            ((Declaration) m_BindingSource.Current).SadHeader.ValueBuildup.DiscountCurr = result;

            //Force the UI to update
            m_BindingSource.ResetBindings(false);
        }

        private void LookupAirportOfLoadingCommandHandler(object eventArgs)
        {
            // Unlike the currency lookups, this one uses a location query and lets the user filter
            // on IATA port code or name. The command argument again becomes the initial search
            // text.
            UnLocation locationResult = LookupDialogService.Lookup<UnLocation>(null,
                new System.Collections.Generic.Dictionary<string, object>
                {
                    {"Title", Resources.AirportOfLoadingCaption},
                    {"Description", Resources.LookupGoodsLocationDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", UnLocationQueries.GetPortsInAnAirTransportZoneOrAoaOr999Query()},
                    {"LookupText", eventArgs as string},
                    {
                        "FilterColumns",
                        new[]
                            {
                                EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
                                EntityPropertyDescriptors.UnLocation.Name_.Name
                            }
                    }
                });

            // If no location is chosen, AirportOfLoading is left as it was.
            if (BusinessObjectFunctions.IsBusinessObjectNull(locationResult)) return;

            //Set the property on the data 
            ((Declaration)m_BindingSource.Current).SadHeader.ValueBuildup.AirportOfLoading = locationResult;

            //Force the UI to update
            m_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Shared by the five currency handlers; only the dialog title differs between them. The
        /// description, the all-currencies query and the Code/Name filter columns are the same each
        /// time. A null code opens the dialog with no search text.
        /// </summary>
        private Currency LookupCurrency(string code, string caption)
        {
            return LookupDialogService.Lookup<Currency>(null,
                new System.Collections.Generic.Dictionary<string, object>
                                                       {
                                                           {"Title", caption},
                                                           {"Description", Resources.LookupInvoiceCurrencyDescription},
                                                           {"PersistenceController", PersistenceController},
                                                           {
                                                               "RdbQuery",
                                                               CurrencyQueries.GetAllCurrencies()
                                                               },
                                                           {"LookupText", code},
                                                           {
                                                               "FilterColumns",
                                                               new[]
                                                                   {
                                                                       EntityPropertyDescriptors.Currency.Code.Name,
                                                                       EntityPropertyDescriptors.Currency.Name_.Name
                                                                   }
                                                           }
                                                       });
        }

        #endregion

        /// <summary>
        /// Forwards the host's close notification to the view.
        /// </summary>
        public void HostClosed()
        {
            View.HostClosed();
        }

        public void UpdateViewMode()
        {
            // Reads the lock flag from the current declaration, so it also depends on
            // SetBindingSource having been called first.
            bool declarationLocked = ((Declaration) m_BindingSource.Current).Locked;

            // Passes true when the declaration is locked, so the view can make its controls
            // read-only.
            View.SetReadOnlyStatusOnControls(declarationLocked);
        }
    }
}
