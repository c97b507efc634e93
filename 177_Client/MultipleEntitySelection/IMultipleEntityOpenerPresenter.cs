/*
 * Declares a presenter that offers a list of candidate entities, each carrying its own open
 * action, with open and cancel commands. SetupPresenter takes the arguments and the candidates.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IMultipleEntityOpenerPresenter
    {
        IMultipleEntityOpenerView View { get; }

        void SetupPresenter<TEntityToOpen>(MultipleEntityOpenerPresenterArgs args, IList<TEntityToOpen> potentialEntities) where TEntityToOpen : IEntityToOpen;

        ICommand OpenCommand { get; }

        ICommand CancelCommand { get; }
    }
}
