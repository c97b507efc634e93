namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup
{
    /// <summary>
    /// Holds the constants for the find transit status lookup.
    /// </summary>
    public static class QueryBuilderConstants
    {
        /// <summary>
        /// The input view uri.
        /// </summary>
        public const string CtcMovementStatusInputViewUri = "inputView:\\CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup.CtcMovementStatusInputPresenterView";

        /// <summary>
        /// The input presenter uri.
        /// </summary>
        public const string CtcMovementStatusPresenterUri = "inputPresenter:\\CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup.CtcMovementStatusInputPresenter";
    }
}
