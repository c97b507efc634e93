/*
 * Declares the DEP page, summary and goods-in task contracts: presenters and views point at each
 * other through Presenter and View members, summary data travels as an IBindingList, and both
 * goods-in task views take a BindingSource from their presenter.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

// Written for the build: the DEP contracts that DepMainPagePresenter, DepMainSummaryPresenter/View, DepTaskPresenter,
// DepGoodsInSummaryView, DepGoodsInActionTaskView and ExportModule(Controller) use, with the members they call.
namespace CYRETIX.Sequoia.Client.Export.DepMainPage
{
    public interface IDepMainPagePresenter
    {
        /// <summary>
        /// The split view is typed by this presenter interface.
        /// </summary>
        ISplitViewControl<IDepMainPagePresenter> View { get; }

        void Initialise(INavigationFolderNode navigationFolderNode);
    }

    public interface IDepMainSummaryPresenter
    {
        IBindingList DataSource { get; set; }
        IDepMainSummaryView View { get; }

        void HostClosed();
    }

    public interface IDepMainSummaryView
    {
        IDepMainSummaryPresenter Presenter { get; set; }
        IBindingList DataSource { get; set; }
        /// <summary>
        /// Settable as well as readable, letting callers resize the summary pane.
        /// </summary>
        int Height { get; set; }
    }
}

namespace CYRETIX.Sequoia.Client.Export.DepGoodsInTask
{
    /// <summary>
    /// Adds the task name and four commands to the job task presenter contract.
    /// </summary>
    public interface IDepTaskPresenter : IJobTaskPresenter
    {
        string TaskName { get; }
        ICommand ArriveGoodsCommand { get; }
        ICommand RemoveTaskCommand { get; }
        ICommand WithdrawGoodsCommand { get; }
        ICommand RetransmitArrivalCommand { get; }
    }

    public interface IDepGoodsInSummaryView : IJobTaskViewBase
    {
        IDepTaskPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource);
    }

    public interface IDepGoodsInActionTaskView : IJobTaskViewBase
    {
        IDepTaskPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource);
    }
}
