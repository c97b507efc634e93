namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Written for the build: knows the tariff browser presenter that is open (one at a time), for the commodity code lookups.
    /// </summary>
    public interface ISelectedCommodityCodeController
    {
        void Register(ITariffBrowserPresenter presenter);

        void Unregister();
    }

    /// <summary>
    /// Written for the build (registered by the UK customs module): holds the open tariff browser presenter.
    /// </summary>
    public class SelectedCommodityCodeController : ISelectedCommodityCodeController
    {
        public ITariffBrowserPresenter Presenter { get; private set; }

        public void Register(ITariffBrowserPresenter presenter)
        {
            Presenter = presenter;
        }

        public void Unregister()
        {
            Presenter = null;
        }
    }
}
