namespace CYRETIX.Sequoia.Client.Ctc.FindArrivalTemplate
{
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Defines the interface for the presenter which manages the view that is used by the user 
    /// to find arrival templates.
    /// </summary>
    public interface IFindArrivalTemplatePresenter
    {
        ICommand OpenTemplateCommand { get; }

        ICommand NewTemplateCommand { get; }

        ICommand DeleteTemplateCommand { get; }

        IQuerySplitViewControl<IFindArrivalTemplatePresenter> View { get; set; }

        void Initialise();
    }
}
