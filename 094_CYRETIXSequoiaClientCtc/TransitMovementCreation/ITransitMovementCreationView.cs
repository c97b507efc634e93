namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation
{
    using Composite.WinForms.Views;

    /// <summary>
    /// Defines the interface for the view that is used by the user to create a new CTC transit movement.
    /// </summary>
    public interface ITransitMovementCreationView : INotifyWindowClosed
    {
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        ITransitMovementCreationPresenter Presenter { get; set; }

        /// <summary>
        /// Validates the view.
        /// </summary>
        /// <returns><c>true</c> if the view is valid; otherwise <c>false</c>.</returns>
        bool Validate();
        
        /// <summary>
        /// Sets up the bindings for the supplied view object.
        /// </summary>
        /// <param name="bindingSource">The view object to bind.</param>
        void SetupBindings(TransitMovementCreationViewObject bindingSource);

        void SetPresenter(ITransitMovementCreationPresenter presenter);
    }
}
