/*
 * Presenter contract for the toggleable, taggable goods location control: it takes the declaration
 * view object, exposes lookup commands for goods location and country, its view and a caption
 * setter, and is told when the host closes.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl
{
    using ViewObjects;

    using Composite.WinForms.Events;

    using Interface.CdsLists;

    using Interface.TagableControl;

    /// <summary>
    /// Provides the contract implemented by the GoodsLocationPresenter
    /// </summary>
    public interface IGoodsLocationPresenter : ICdsToggleableControl, ITagableControl
    {
        void SetViewObject(CdsDeclarationViewObject viewObject);

        ICommand LookupGoodsLocationCommand { get; }

        ICommand LookupCountryCommand { get; }

        IGoodsLocationView View { get; }

        void HostClosed();

        void SetLabelCaption(string captionToSet);
    }
}
