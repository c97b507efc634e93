/*
 * Declares the FSD calculation presenter. It has commands to calculate, create an FSD, look up the
 * account, reset the calculated state, and open jobs and declarations. It also sets itself up and
 * handles closing.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public interface IFsdCalculationViewPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICommand CreateFsdCommand { get; }
        ICommand CalculateCommand { get; }
        ICommand LookupAccountCommand { get; }
        IFsdCalculationView View { get; }
        ICommand ResetCalculatedStateCommand { get; set; }
        ICommand OpenJobCommand { get; set; }
        ICommand OpenDeclarationCommand { get; set; }
        void SetupPresenter();
        /// <summary>
        /// Passing cancel by reference lets the presenter keep the host open.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
