namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Defines behaviour for a component that sets up a declaration editor view prior to hosting.
    /// </summary>
    public interface IDeclarationHeaderViewEditorSetup
    {
        /// <summary>
        /// Configures the view for the supplied presenter.
        /// </summary>
        void SetupView(DeclarationHeaderPresenter presenter, BusinessObjectModel.DeclarationType declarationType);
    }
}
