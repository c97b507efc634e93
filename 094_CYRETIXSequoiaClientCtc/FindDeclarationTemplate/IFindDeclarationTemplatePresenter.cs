namespace CYRETIX.Sequoia.Client.Ctc.FindDeclarationTemplate
{
    using CYRETIX.Sequoia.Controls.WinForms;

    /// <summary>
    /// Defines the interface for the presenter which manages the view that is used by the user 
    /// to find declaration templates.
    /// </summary>
    public interface IFindDeclarationTemplatePresenter
    {
        IQuerySplitViewControl<IFindDeclarationTemplatePresenter> View { get; set; }

        void Initialise();
    }
}
