/*
 * Window view contract that shows a caption given a movement reference number and hosts a WinForms
 * control as the tax message detail view.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    using Composite.WinForms.Views;

    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IRevenueDetailsHostView : ISequoiaView, IViewInfoProvider, IBaseAsynchronousDataView, INotifyWindowClosed
    {
        void SetCaption(string movementReferenceNumber);
        /// <summary>
        /// Any System.Windows.Forms.Control can be passed as the hosted detail view.
        /// </summary>
        void SetTaxMessageDetailView(System.Windows.Forms.Control hostedView);
        void SetPresenter(IRevenueDetailsHostPresenter presenter);
    }
}
