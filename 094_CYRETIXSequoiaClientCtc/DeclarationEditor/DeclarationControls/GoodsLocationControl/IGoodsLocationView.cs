/*
 * View for goods location. SetBindingSource binds a CtcGoodsLocationViewObject, SetPresenter links
 * back to the presenter, and an economic operator control is passed in untyped so it can be
 * hosted.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    public interface IGoodsLocationView
    {
        void SetBindingSource(CtcGoodsLocationViewObject viewObject);

        void SetPresenter(IGoodsLocationPresenter goodsLocationPresenter);

        void HostClosed();

        void SetEconomicOperatorControl(object control);

        void HideGoodsLocationSummary();

        void SetGoodsLocationLabelBold();

        void ToggleTabStop(bool shouldTabStop);
    }
}
