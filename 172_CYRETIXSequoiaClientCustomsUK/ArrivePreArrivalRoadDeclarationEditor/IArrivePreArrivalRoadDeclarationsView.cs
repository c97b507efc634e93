using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    /// <summary>
    /// Interface for the view that generates and displays ARRIVE declarations from a declarable entity.
    /// </summary>
    public interface IArrivePreArrivalRoadDeclarationsView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Sets the presenter for this view.
        /// </summary>
        /// <param name="presenter">Presenter to use for the view.</param>
        void SetPresenter(IArrivePreArrivalRoadDeclarationsPresenter presenter);

        /// <summary>
        /// Sets up the view based on the supplied view object.
        /// </summary>
        /// <param name="viewObject">View Object with originator and whether overrides pre-arrival.</param>
        void SetupView(ArrivePreArrivalRoadDeclarationsViewObject viewObject);

        /// <summary>
        /// Updates the view to reflect that the view is processing X arrivals.
        /// </summary>
        /// <param name="numberOfDeclarationsProcessing">Number of arrivals being processed.</param>
        void UpdateViewForProcessing(int numberOfDeclarationsProcessing);

        /// <summary>
        /// Updates the view text to reflect the given entity type that the arrival is made for.
        /// </summary>
        /// <param name="entityTypeToArrive">EntityType that the arrival is being made for.</param>
        void UpdateViewTextWithEntityType(EntityType entityTypeToArrive);
    }
}
