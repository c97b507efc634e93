using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    /// <summary>
    /// Presenter interface for the view that generates and displays ARRIVE declaration from a declarable entity.
    /// </summary>
    public interface IArrivePreArrivalRoadDeclarationsPresenter : IBaseAsynchronousDataViewPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Sets up the presenter.
        /// </summary>
        /// <param name="entityIdentifier">Id of the entity to generate the declaration(s) from.</param>
        void SetupPresenter(IEntityIdentifier entityIdentifier);

        ICommand BeginProcess { get; set; }
        ICommand LookupTransportCountryCommand { get; }
    }
}
