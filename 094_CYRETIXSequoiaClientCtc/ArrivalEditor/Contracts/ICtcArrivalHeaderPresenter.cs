/*
 * Defines the presenter side of the arrival header. It exposes three commands: a customs office
 * lookup, a destination trader lookup and opening the trader account. It also holds its
 * ICtcArrivalHeaderView, takes a CtcArrivalViewObject through SetupPresenter, and has a TearDown
 * step.
 */
namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcArrivalHeaderPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICommand CustomsOfficeOfDestinationLookupCommand { get; }

        ICommand DestinationTraderLookupCommand { get; }

        ICommand OpenTraderAtDestinationAccountCommand { get; }
        
        ICtcArrivalHeaderView View { get; }

        void SetupPresenter(CtcArrivalViewObject viewObject);

        /// <summary>
        /// The header view declares a matching ToggleArrivalDateTimeReadOnly member.
        /// </summary>
        void ToggleArrivalDateReadOnly(bool isReadOnly);

        void TearDown();
    }
}
