namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    /// <summary>
    /// Defines behaviour for a component that sets up a declaration editor view prior to hosting.
    /// </summary>
    public interface IDeclarationItemViewEditorSetup
    {
        /// <summary>
        /// Configures the view for the supplied presenter.
        /// </summary>
        /// <param name="presenter">The presenter to configure for</param>
        /// <param name="declarationType">The type of declaration to configure the editor for</param>
        void SetupView(DeclarationItemPresenter presenter, BusinessObjectModel.DeclarationType declarationType);
    }
}
