/*
 * View contract paired with IGoodsLocationPresenter: it binds to a declaration view object, takes
 * its presenter, switches controls between optional and read-only states, sets a caption and is
 * told of host closure.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl
{
    using ViewObjects;

    /// <summary>
    /// Provides the contract implemented by the GoodsLocationView
    /// </summary>
    public interface IGoodsLocationView
    {
        void SetBindingSource(CdsDeclarationViewObject viewObject);

        void SetPresenter(IGoodsLocationPresenter goodsLocationPresenter);

        void ToggleOptionalControls(bool isOptional);

        void ToggleReadOnlyControls(bool isReadOnly);

        void HostClosed();

        void SetLabelCaption(string captionToSet);
    }
}
