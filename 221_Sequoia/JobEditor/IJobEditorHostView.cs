/*
 * Defines the job editor host view. It shows busy and error states with a message, sets its form
 * caption and validates. It receives the job page presenters and the job detail control to
 * display, and implements the window closing and closed notification interfaces.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public interface IJobEditorHostView : ISequoiaView, IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        IJobEditorHostPresenter Presenter { get; set; }

        bool IsBusy { get; set; }

        bool IsError { get; set; }

        string ErrorMessage { get; set; }

        void SetFormCaption(string formCaption);

        bool Validate();

        void AddJobPages(IEnumerable<IJobPagePresenter> jobPages);

        void AddJobDetailView(Control jobDetailView);
    }
}
