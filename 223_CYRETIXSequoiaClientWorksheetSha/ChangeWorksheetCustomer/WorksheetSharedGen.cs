/*
 * Declares the contracts for the worksheet screens and their controllers: dialogs that change a
 * worksheet's customer, create a worksheet or import into one, the main page with its list and
 * summary, and controllers that create, import and delete worksheets. Each dialog pairs a
 * presenter with a view that can be handed its presenter. Views raise window closed or closing
 * notifications, and presenters expose HostClosed and, for the change-customer dialog,
 * HostClosing. How these are wired together is left to the implementing classes.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer
{
    using Composite.WinForms.Events;
    using Interface.Services;
    using Interface.Views;
    using Composite.WinForms.Views;

    public interface IChangeWorksheetCustomerDialogPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Both the worksheet reference and its type arrive as plain strings, so no format is
        /// enforced by this contract.
        /// </summary>
        void Setup(string worksheetReference, string worksheetType);
        ICommand LookupAccountCommand { get; }
        ICommand SaveCommand { get; }
        void HostClosed();
        /// <summary>
        /// Because cancel is passed by ref, an implementation can set the caller's flag and so stop
        /// the window from closing.
        /// </summary>
        void HostClosing(ref bool cancel);
    }
    
    /// <summary>
    /// The view inherits closing notifications alongside the presenter's HostClosing, which gives a
    /// dialog a point where it can refuse to close.
    /// </summary>
    public interface IChangeWorksheetCustomerDialogView: IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(IChangeWorksheetCustomerDialogPresenter presenter);
        void SetBindingSource(ChangeWorksheetCustomerViewObject viewObject);
        /// <summary>
        /// Returns true or false so the caller can decide whether to go on, for example with
        /// saving.
        /// </summary>
        bool Validate();
    }
}

namespace CYRETIX.Sequoia.Client.WorksheetShared.Controllers
{
    using System.Collections.Generic;
    using CreateWorksheet;

    public interface ICreateWorksheetController
    {
        /// <summary>
        /// Returns only an identifier for the new worksheet, not the worksheet itself.
        /// </summary>
        Common.Domain.Events.IEntityIdentifier CreateWorksheet(WorksheetCreationArgs args);
    }

    public interface IImportWorksheetController
    {
        /// <summary>
        /// The data source is passed as a string, separately from the import arguments.
        /// </summary>
        ImportWorksheetResult ImportWorksheet(ImportWorksheet.WorksheetImportArgs worksheetImportArgs, string dataSource);
    }

    public interface IDeleteWorksheetController
    {
        /// <summary>
        /// Delete comes in three forms: by arguments and by a single header both report success as
        /// a bool, while the batch form over list rows returns nothing.
        /// </summary>
        bool DeleteWorksheet(DeleteWorksheetArgs args);
        void DeleteWorksheets(IList<WorksheetMainPage.WorksheetListViewObject> worksheetsToDelete);
        bool DeleteWorksheet(DataModel.Header worksheetListItem);
    }
}

namespace CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet
{
    using Composite.WinForms.Events;
    using Interface.Services;
    using Composite.WinForms.Views;
    using Infrastructure.DevForce.AccountEditControl;

    public interface ICreateWorksheetPresenter : IModalDialogPresenter
    {
        ICreateWorksheetView ModalView { get; }
        IAccountEditPresenter CustomerPresenter { get; set; }
        /// <summary>
        /// Unlike the change-customer dialog's commands, this command has a setter, so it can be
        /// assigned after construction.
        /// </summary>
        ICommand CreateWorksheetCommand { get; set; }

        MessageDialogResult ShowDialog();
        void HostClosed();
    }

    public interface ICreateWorksheetView : INotifyWindowClosed
    {
        ICreateWorksheetPresenter Presenter { get; set; }
        void SetPresenter(ICreateWorksheetPresenter presenter);
        void SetDataSource(object viewObject);
        void RemoveCdsWorksheetOptions();
    }
}

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public interface IWorksheetCustomer
    {
        string CustomerShortCode { get; set; }
        string CustomerName { get; set; }
    }
}           
namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet
{
    using System.Collections.Generic;
    using Composite.WinForms.Events;
    using Interface.Services;
    using Composite.WinForms.Views;
    using Infrastructure.DevForce.AccountEditControl;

    public interface IImportIntoWorksheetPresenter : IModalDialogPresenter
    {
        IImportIntoWorksheetView ModalView { get; }
        IAccountEditPresenter CustomerPresenter { get; set; }
        /// <summary>
        /// The import dialog also exposes its action under the name CreateWorksheetCommand.
        /// </summary>
        ICommand CreateWorksheetCommand { get; set; }

        MessageDialogResult ShowDialog();
        void HostClosed();
    }

    public interface IImportIntoWorksheetView : INotifyWindowClosed
    {
        IImportIntoWorksheetPresenter Presenter { get; set; }
        /// <summary>
        /// IsBusy, TranslatorChanging and ToggleDialogButtonsEnabled give the presenter ways to
        /// change the view's state.
        /// </summary>
        bool IsBusy { get; set; }
        void SetPresenter(IImportIntoWorksheetPresenter presenter);
        void SetDataSource(object viewObject);
        /// <summary>
        /// Fills the list of translators the user can pick from, as summaries rather than names
        /// alone.
        /// </summary>
        void SetTranslatorListSource(List<ITranslatorSummary> translatorNames);
        void TranslatorChanging(bool changing);
        void RemoveCdsWorksheetOptions();
        void ToggleDialogButtonsEnabled(bool enabled);
    }
}

namespace CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage
{
    using System.ComponentModel;
    using Controls.WinForms;
    using Client.Infrastructure.SequoiaEntityGridBuilder;
    using Composite.WinForms.Events;
    using Composite.WinForms.Views;
    using Interface.Services;

    public interface IWorksheetMainPagePresenter
    {
        /// <summary>
        /// The split view is typed to this presenter, so the view and the presenter refer to each
        /// other.
        /// </summary>
        ISplitViewControl<IWorksheetMainPagePresenter> View { get; }
        ISequoiaEntityGridPresenter<WorksheetListViewObject> ListPresenter { get; set; }
        IWorksheetMainSummaryPresenter SummaryPresenter { get; set; }
        ICommand RetryCommand { get; }
        ICommand DoubleClickCommand { get; }
        ICommand OpenCommand { get; set; }
        ICommand CreateWorksheetCommand { get; }
        ICommand DeleteWorksheetCommand { get; }
        ICommand ToggleFinaliseWorksheetCommand { get; }
        ICommand ImportWorksheetCommand { get; }
        ICommand ChangeCustomerCommand { get; }
        /// <summary>
        /// Takes the navigation folder node the page is opened from.
        /// </summary>
        void Initialise(INavigationFolderNode navigationFolderNode);
    }
    
    public interface IWorksheetMainSummaryPresenter: INotifyWindowClosed
    {
        /// <summary>
        /// The presenter and its view each expose an IBindingList DataSource, which lets summary
        /// rows be bound to the view.
        /// </summary>
        IBindingList DataSource { get; set; }
        IWorksheetSummaryView View { get; set; }
    }
    
    public interface IWorksheetSummaryView
    {
        IWorksheetMainSummaryPresenter Presenter { get; set; }
        IBindingList DataSource { get; set; }
        /// <summary>
        /// Height can be read and set, so the host can size the summary area.
        /// </summary>
        int Height { get; set; }
        void HostClosed();
    }
}
