/*
 * Defines the job editor host presenter, an asynchronous data view presenter. It opens a JobHeader
 * and exposes new, save, delete, print, PDF, customer alert and retry commands. It also answers
 * whether the job links to a given shipment, departure header or task.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public interface IJobEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        Control View { get; }

        ICommand NewCommand { get; }

        ICommand SaveCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand PrintCommand { get; }

        ICommand GeneratePdfCommand { get; }

        ICommand ShowCustomerAlertsCommand { get; }

        Guid JobHeaderId { get; }

        ICommand RetryCommand { get; }

        JobHeader JobHeader { get; }

        IJobEditorHostView JobEditorHostView { get; }

        void OpenJob(JobHeader jobHeader);

        /// <summary>
        /// Because cancel is passed by reference, the presenter can change the caller's flag during
        /// host closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();

        void RefreshJobEditor();

        void RefetchAndRefresh();

        bool IsLinkedToShipment(Guid id);

        bool IsLinkedToDepHeader(Guid depHeaderId);

        bool HasTask(Guid taskId);
    }
}
