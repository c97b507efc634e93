/*
 * Modal presenter for searching unassigned jobs for a shipment, with search, stop and accept
 * commands and notification when its window closes.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Shipment
{
    public interface IUnassignedJobSearchPresenter : IModalDialogPresenter, INotifyWindowClosed
    {
        #region Properties

        ICommand SearchCommand { get; }

        ICommand StopCommand { get; }

        ICommand AcceptChangesCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Supplies the shipment and the Guid IDs of the job headers already associated with it.
        /// </summary>
        void SetupPresenter(BusinessObjectModel.Shipment shipment, IList<Guid> associatedJobHeadersIds);

        #endregion


    }
}
