/*
 * Runs the seals grid of an NCTS arrival editor for the incident of whichever event is current in
 * a shared event binding source. SetupPresenter must be called first: it stores that source,
 * resolves and builds the grid presenter, adds the caption and the add and delete menu items, and
 * binds the data. The add and remove commands change seals through the current event's incident
 * and then rebind the grid. SetViewState enables the grid only for an unlocked event, and
 * HostClosed disposes, which closes the grid presenter.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
    public class SealsListPresenter : IArrivalListPresenter, IDisposable
    {
        #region Variables
         
        /// <summary>
        /// Set by SetupPresenter; its Current is the event whose seals are shown.
        /// </summary>
        private BindingSource m_EventBindingSource;
        private bool m_Disposed;
        #endregion

        #region Properties
        /// <summary>
        /// ListPresenter is null until SetupPresenter runs, and the as cast gives null when the
        /// grid view is not a Control.
        /// </summary>
        public Control View
        {
            get { return ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.NctsIncidentSeal>)this.ListPresenter).View as Control; }
        }

        public ICommand AddRecordCommand { get; private set; }

        public ICommand RemoveRecordCommand { get; private set; }
        #endregion

        #region Protected Properties

        protected IToolbarGridPresenter<NctsIncidentSeal> ListPresenter { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        #endregion

        public SealsListPresenter(IUnityContainer unityContainer, IValidationDialogService validationDialogService, IMessageBoxService messageBoxService)
        {
            UnityContainer = unityContainer;
            ValidationDialogService = validationDialogService;
            MessageBoxService = messageBoxService;

            CreateCommands();
        }

        /// <summary>
        /// Dispose(false) leaves the grid presenter alone, since only explicit disposal closes it.
        /// </summary>
        ~SealsListPresenter()
        {
            Dispose(false);
        }

        #region Command Handlers

        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            AddRecordCommand = commandFactory.CreateDelegateCommand<object>(AddRecordCommandHandler);
            RemoveRecordCommand = commandFactory.CreateDelegateCommand<object>(RemoveRecordCommandHandler);
        }

        /// <summary>
        /// The steps are: exactly one selected row, a current event, the incident's removal rule,
        /// user confirmation, removal, and a rebind. Selecting 0 or 2 rows does nothing.
        /// </summary>
        private void RemoveRecordCommandHandler(object obj)
        {
            var selectedRows = ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.NctsIncidentSeal>)this.ListPresenter).SelectedRows;
            if (selectedRows.Count != 1)
            {
                return;
            }

            var parentRecord = m_EventBindingSource.Current as NctsEvent;
            if (parentRecord.IsBusinessObjectNull())
            {
                return;
            }


            NctsIncidentSeal recordToRemove = selectedRows[0];

            if (!ValidationDialogService.CheckAndNotify(parentRecord.EventIncident.CanRemoveSeal(recordToRemove)))
            {
                return;
            }

            PromptDeleteResult promptResult = MessageBoxService.PromptDelete("this Seal");
            // Any answer other than Yes leaves the seal in place.
            if (promptResult != PromptDeleteResult.Yes)
            {
                return;
            }

            parentRecord.NctsIncident.RemoveSeal(recordToRemove);

            RefreshBindingSource();
        }

        /// <summary>
        /// Without a current event nothing is added; otherwise the incident's add rule is checked
        /// and shown, with a caption, before AddSeal runs.
        /// </summary>
        private void AddRecordCommandHandler(object obj)
        {
            var parentRecord = m_EventBindingSource.Current as NctsEvent;

            if (parentRecord == null)
            {
                return;
            }

            if (!ValidationDialogService.CheckAndNotify(parentRecord.EventIncident.CanAddSeal(), Properties.Resources.ListPresenterAddNewRecordValidationCaption))
            {
                return;
            }

            parentRecord.EventIncident.AddSeal();

            // The grid is rebound before focus is set, so the new seal is in the grid when
            // SetFocusFirstColumn(0) runs.
            RefreshBindingSource();

            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.NctsIncidentSeal>)this.ListPresenter).SetFocusFirstColumn(0);
        }

        #endregion Command Handlers

        /// <summary>
        /// The binding source must be stored before RefreshBindingSource reads it, and the grid is
        /// built before the toolbar and menu items and the data are attached. Returning this allows
        /// chained calls.
        /// </summary>
        public IArrivalListPresenter SetupPresenter(BindingSource eventBindingSource)
        {
            m_EventBindingSource = eventBindingSource;

            ListPresenter = UnityContainer.Resolve<IToolbarGridPresenter<NctsIncidentSeal>>();
            IGridBuilder gridBuilder = UnityContainer.Resolve<IGridBuilder>(GridBuilderNames.NctsIncidentSealsGridBuilderName);

            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter)this.ListPresenter).BuildGrid(gridBuilder);
            ListPresenter.AddStaticToolbarItem(Resources.SealListPresenterCaption, null, 0.0F);
            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter)this.ListPresenter).AddContextMenuItem(Resources.ItemsListPresenterNewButtonCaption, Resources.addImage, 100F, AddRecordCommand);
            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter)this.ListPresenter).AddContextMenuItem(Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage, 200F, RemoveRecordCommand);
            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter)this.ListPresenter).DownArrowCommand = AddRecordCommand;

            RefreshBindingSource();

            return this;
        }

        /// <summary>
        /// Any state other than EventUnlocked disables the grid.
        /// </summary>
        public void SetViewState(NctsArrivalViewState viewState)
        {
            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.NctsIncidentSeal>)this.ListPresenter).Enabled = (viewState == NctsArrivalViewState.EventUnlocked);
        }

        /// <summary>
        /// This chains the event source to its NctsIncident member and then to that incident's
        /// NctsIncidentSeals, so the grid follows the Current of the event source.
        /// </summary>
        private void RefreshBindingSource()
        {
            var movementBindingSource = new BindingSource(m_EventBindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsEvent>(x => x.NctsIncident));
            ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter)this.ListPresenter).DataSource = new BindingSource(movementBindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsIncident>(x => x.NctsIncidentSeals));
        }

        public void HostClosed()
        {
            Dispose();
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// m_Disposed makes repeat calls do nothing; the grid presenter is closed and dropped only
        /// when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (this.ListPresenter != null)
                    {
                        ((CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridPresenter)this.ListPresenter).HostClosed();
                        this.ListPresenter = null;
                    }
                }

                m_Disposed = true;
            }
        }

        #endregion
    }
}
