/*
 * Presenter for the place-of-loading panel. It resolves three lookup behaviours from a factory by
 * string key: country, place of action and UN/LOCODE. It exposes each behaviour's LookupCommand as
 * a property for the view to bind to, then registers itself with the view. The view reads those
 * command properties when it binds, so the presenter must be set before SetViewObject is called.
 * SetViewObject gives the same view object to all three behaviours and then to the view together
 * with the caption.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;


namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction
{
    public class CtcLoadingPlaceOfActionPresenter : ICtcPlaceOfActionPresenter
    {

        #region Private Fields

        private readonly ILookupBehaviour<CtcPlaceOfActionViewObject> m_LocationLookupCountryHandler;
        private readonly ILookupBehaviour<CtcPlaceOfActionViewObject> m_PlaceOfActionLookupHandler;
        private readonly ILookupBehaviour<CtcPlaceOfActionViewObject> m_UnLocationLookupHandler;

        #endregion
        /// <summary>
        /// The command that will be used to open the Goods Location Lookup screen
        /// </summary>
        public ICommand LookupGoodsLocationCommand { get; private set; }

        /// <summary>
        /// The command that will be used to open the Country Lookup screen
        /// </summary>
        public ICommand LookupCountryCommand { get; private set; }

        /// <summary>
        /// The command that opens the UN/LOCODE lookup, taken from the behaviour resolved under the
        /// "-PlaceOfActionUnLocode" key.
        /// </summary>
        public ICommand LookupUnLocationCommand { get; private set; }

        /// <summary>
        /// The view to use for display and interaction.
        /// </summary>
        public ICtcPlaceOfActionView View { get; }

        public CtcLoadingPlaceOfActionPresenter(ICtcPlaceOfActionView view,
            ILookupBehaviourFactory<CtcPlaceOfActionViewObject> lookupBehaviourFactory)
        {
            View = view;
            // Keys take the form interface name, hyphen, role; this one resolves to
            // "ICountryLookup-GoodsLocationCountry".
            m_LocationLookupCountryHandler =
                lookupBehaviourFactory.Resolve(string.Format("{0}-GoodsLocationCountry", "ICountryLookup"));
            m_PlaceOfActionLookupHandler =
                lookupBehaviourFactory.Resolve(string.Format("{0}-PlaceOfAction", "IUnLocationLookup"));
            m_UnLocationLookupHandler =
                lookupBehaviourFactory.Resolve(string.Format("{0}-PlaceOfActionUnLocode", "IUnLocationLookup"));
            // CreateCommands reads the handlers' LookupCommand properties, so it must run after
            // all three are resolved.
            CreateCommands();
            View.SetPresenter(this);
        }
        private void CreateCommands()
        {
            LookupCountryCommand = m_LocationLookupCountryHandler.LookupCommand;
            // The goods-location command comes from the place-of-action handler, and the view
            // attaches it to the place-of-action editor.
            LookupGoodsLocationCommand = m_PlaceOfActionLookupHandler.LookupCommand;
            LookupUnLocationCommand = m_UnLocationLookupHandler.LookupCommand;
        }

        #region Implements ICtcPlaceOfActionPresenter
        /// <summary> 
        /// Sets the goodsLocation value object 
        /// </summary> 
        public void SetViewObject(CtcPlaceOfActionViewObject viewObject, string placeOfActionCaption)
        {
            // All three behaviours share one view object instance. The view is bound last, after
            // every behaviour already holds that object.
            m_LocationLookupCountryHandler.SetViewObject(viewObject);
            m_PlaceOfActionLookupHandler.SetViewObject(viewObject);
            m_UnLocationLookupHandler.SetViewObject(viewObject);
            View.SetBindingSource(viewObject, placeOfActionCaption);
        }

        #endregion

        #region Implementation of IHasHostLifecycle

        /// <summary>
        /// Forwards the host closing to the view, which clears its data and command bindings.
        /// </summary>
        public void HostClosed() { View.HostClosed(); }

        #endregion

    }
}
