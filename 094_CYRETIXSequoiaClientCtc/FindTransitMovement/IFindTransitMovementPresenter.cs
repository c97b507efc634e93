namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement
{
    using CYRETIX.Sequoia.Controls.WinForms;

    /// <summary>
    /// Defines the interface for a presenter which manages the view that is used by the user 
    /// to find transits.
    /// </summary>
    public interface IFindTransitMovementPresenter
    {
        IQuerySplitViewControl<IFindTransitMovementPresenter> View { get; set; }

        void Initialise();
    }
}
