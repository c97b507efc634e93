/*
 * Presents the goods-location section of a CDS declaration, which carries the fixed tag "5/23".
 * Two lookup behaviours are resolved by key from a factory: one for the goods location and one for
 * its country. Their lookup commands are exposed to the view unchanged. SetViewObject hands one
 * declaration view object to both lookups and then to the view's binding. Caption changes,
 * optional and read-only toggles, and host closing are forwarded straight to the view.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl
{
    public class GoodsLocationPresenter : IGoodsLocationPresenter, ICdsToggleableControl, ITagableControl
    {
        private readonly ILookupBehaviour<ViewObjects.CdsDeclarationViewObject> m_GoodsLocationLookupCountryHandler;
        private readonly ILookupBehaviour<ViewObjects.CdsDeclarationViewObject> m_GoodsLocationLookupHandler;

        public ICommand LookupGoodsLocationCommand { get; private set; }
        public ICommand LookupCountryCommand { get; private set; }

        public IGoodsLocationView View { get; private set; }

        public GoodsLocationPresenter(IGoodsLocationView view, ILookupBehaviourFactory<ViewObjects.CdsDeclarationViewObject> lookupBehaviourFactory)
        {
            View = view;
            // The country lookup key is built as "ICountryLookup-GoodsLocationCountry", while the
            // goods location lookup is resolved by the plain key below.
            m_GoodsLocationLookupCountryHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-{1}", "ICountryLookup", "GoodsLocationCountry"));
            m_GoodsLocationLookupHandler = lookupBehaviourFactory.Resolve("ICdsGoodsLocationLookup");
            CreateCommands();
            // SetPresenter runs last, after both commands have been assigned, so the view can
            // reach them as soon as it receives the presenter.
            View.SetPresenter(this);
        }

        private void CreateCommands()
        {
            LookupCountryCommand = m_GoodsLocationLookupCountryHandler.LookupCommand;
            LookupGoodsLocationCommand = m_GoodsLocationLookupHandler.LookupCommand;
        }

        /// <summary>
        /// Both lookups receive the view object before the view binds to it.
        /// </summary>
        public void SetViewObject(ViewObjects.CdsDeclarationViewObject viewObject)
        {
            m_GoodsLocationLookupCountryHandler.SetViewObject(viewObject);
            m_GoodsLocationLookupHandler.SetViewObject(viewObject);
            View.SetBindingSource(viewObject);
        }

        public void HostClosed()
        {
            View.HostClosed();
        }

        public void SetLabelCaption(string captionToSet)
        {
            View.SetLabelCaption(captionToSet);
        }

        public void ToggleOptionalState(bool isOptional)
        {
            View.ToggleOptionalControls(isOptional);
        }

        public void ToggleReadOnlyState(bool isEditable)
        {
            View.ToggleReadOnlyControls(isEditable);
        }


        public string Tag { get { return "5/23"; } }
    }
}
