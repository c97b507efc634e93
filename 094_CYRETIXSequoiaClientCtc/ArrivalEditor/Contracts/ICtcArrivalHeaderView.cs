/*
 * Defines the arrival header view that pairs with ICtcArrivalHeaderPresenter. It receives its
 * presenter and a CtcArrivalViewObject to bind, and hosts an authorisation grid and a goods
 * location control.
 */
namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

    public interface ICtcArrivalHeaderView
    {
        void SetPresenter(ICtcArrivalHeaderPresenter presenter);

        void SetBindingSource(CtcArrivalViewObject viewObject);

        void HostClosed();

        void SetAuthorisationGrid(IExpandableListControllerView control);

        /// <summary>
        /// Typed as object, so any control instance satisfies the signature.
        /// </summary>
        void SetCtcGoodsLocationControl(object control);

        void ToggleArrivalDateTimeReadOnly(bool isReadOnly);
    }
}
