/*
 * Declares the presenter of the transit declaration search screen. It holds a query host split
 * view typed over itself, search and stop commands, and commands to open a declaration, an arrival
 * or a movement. It also has Initialise and implements INotifyWindowClosed.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    public interface IFindTransitDeclarationPresenter : INotifyWindowClosed
    {
        IQueryHostSplitViewControl<IFindTransitDeclarationPresenter> View { get; set; }
        ICommand SearchCommand { get; }
        ICommand StopCommand { get; }
        ICommand OpenDeclaration { get; }
        ICommand OpenArrival { get; }
        ICommand OpenMovement { get; }

        void Initialise();
    }
}
