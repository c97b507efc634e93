using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.RoutingControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.RoutingControl
{
    /// <summary>
    /// This class is the controller for the Routing control.
    /// </summary>
    public class RoutingController
    {
        #region Member variables

        // Private members
        private NctsDeclarationHeader m_Header;
        private BindingSource m_ListBindingSource;

        // Private member objects
        private List<RoutingViewObject> m_DataSource;
        #endregion

        /// <summary>
        /// Gets the container control of the Routing control.
        /// </summary>
        public Control View
        {
            get { return RoutingGridPresenter.View as Control; }
        }

        /// <summary>
        /// Gets the command for adding Routing.
        /// </summary>
        public ICommand AddRoutingCommand { get; private set; }

        /// <summary>
        /// Gets the command for removing Routing.
        /// </summary>
        public ICommand RemoveRoutingCommand { get; private set; }

        /// <summary>
        /// Gets the UnityContainer object used to perform 
        /// dependency injection of various parts of the
        /// controller.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Gets the MessageBoxService object, used primarily for 
        /// preventing dependency on the winforms MessageBox class which
        /// can make it difficult to unit test the controller object.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Gets the DelegateCommandFactory object.
        /// </summary>
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        /// <summary>
        /// Gets or sets the RoutingGridPresenter object which is a grid builder responsible for 
        /// managing the grid control's underlying panel and logic.
        /// </summary>
        protected IToolbarGridPresenter<RoutingViewObject> RoutingGridPresenter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the grid control is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return RoutingGridPresenter.Enabled; }
            set { RoutingGridPresenter.Enabled = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingController"/> class.
        /// </summary>
        /// <param name="unityContainer">The IUnityContainer object used for dependency injection.</param>
        /// <param name="messageBoxService">The IMessageBoxService object used for interacting with the MessageBox.</param>
        /// <param name="delegateCommandFactory">The IDelegateCommandFactory object used for creating delegate commands.</param>
        public RoutingController(IUnityContainer unityContainer, IMessageBoxService messageBoxService, IDelegateCommandFactory delegateCommandFactory)
        {
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            DelegateCommandFactory = delegateCommandFactory;

            SetupCommands();
        }

        /// <summary>
        /// Setups the commands.
        /// </summary>
        private void SetupCommands()
        {
            AddRoutingCommand =
                DelegateCommandFactory.CreateDelegateCommand<object>(AddRoutingCommandHandler);
            RemoveRoutingCommand =
                DelegateCommandFactory.CreateDelegateCommand<List<object>>(RemoveRoutingCommandHandler);
        }

        /// <summary>
        /// Setups the controller.
        /// </summary>
        /// <param name="header">The declaration header object.</param>
        public void SetupController(NctsDeclarationHeader header)
        {
            m_Header = header;
            SetupDataSource();
            SetupView();
        }

        /// <summary>
        /// Setups the data source.
        /// </summary>
        private void SetupDataSource()
        {
            m_DataSource = new List<RoutingViewObject>();

            foreach (var itinerary in m_Header.OrderedItineraries)
            {
                m_DataSource.Add(new RoutingViewObject(itinerary));
            }
            m_ListBindingSource = new BindingSource {DataSource = m_DataSource};
        }

        /// <summary>
        /// Setups the view.
        /// </summary>
        private void SetupView()
        {
            RoutingGridPresenter = UnityContainer.Resolve<IToolbarGridPresenter<RoutingViewObject>>();
            RoutingGridPresenter.BuildGrid("grid://routingList");

            RoutingGridPresenter.AddStaticToolbarItem(Resources.RoutingGridCaption, null, 0);
            RoutingGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.addImage, 0, AddRoutingCommand);
            RoutingGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.deleteImage, 10, RemoveRoutingCommand);
            RoutingGridPresenter.DownArrowCommand = AddRoutingCommand;
            RoutingGridPresenter.DataSource = m_ListBindingSource;
        }

        /// <summary>
        /// Handler for when the Add routing command is executed.
        /// </summary>
        /// <param name="obj">The object passed to the Add routing event.</param>
        private void AddRoutingCommandHandler(object obj)
        {
            AddRouting();
        }

        /// <summary>
        /// Adds the routing.
        /// </summary>
        private void AddRouting()
        {
            try
            {
                var itinerary = m_Header.AddItinerary();
                m_ListBindingSource.Add(new RoutingViewObject(itinerary));
                RoutingGridPresenter.SetFocusFirstColumn(m_Header.NctsItineraries.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.RoutingTypeName,
                                        string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.RoutingTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.RoutingTypeName, 99));
            }
        }

        /// <summary>
        /// Handler for when the Remove routing command is executed.
        /// </summary>
        /// <param name="itineraries">The object list passed to the Remove routing event.</param>
        private void RemoveRoutingCommandHandler(List<object> itineraries)
        {
            if (itineraries == null || itineraries.Count != 1  || !(itineraries[0] is RoutingViewObject))
                return;

            if (MessageBoxService.PromptDelete(Resources.DeleteRoutingMessage) == PromptDeleteResult.No)
                return;

            RemoveRouting(itineraries[0] as RoutingViewObject);
        }

        /// <summary>
        /// Removes the routing.
        /// </summary>
        /// <param name="wrappedRouting">The wrapped routing.</param>
        private void RemoveRouting(RoutingViewObject wrappedRouting)
        {
            try
            {
                m_Header.RemoveItinerary(wrappedRouting.WrappedRouting);
                m_ListBindingSource.Remove(wrappedRouting);
            }
            catch (InvalidOperationException e)
            {
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption,
                                        Resources.UnableToDeleteRecordMessage,
                                        string.Format(Resources.UnableToDeleteRecordText, e.Message));
            }
        }

        /// <summary>
        /// Check to see if the declaration is locked
        /// in order to prevent unwanted modification.
        /// </summary>
        /// <returns>True if the declaration isn't locked.</returns>
        private bool CheckDeclarationUnLocked()
        {
            if (m_Header.NctsDeclaration.IsLocked)
            {
                MessageBoxService.Alert(Resources.LockedRecordCaption,
                                        Resources.LockedRecordMessage,
                                        Resources.LockedRecordText);
                return false;

            }
            return true;
        }

        /// <summary>
        /// Called when the host window is being closed.
        /// </summary>
        public void HostClosed()
        {
            if (RoutingGridPresenter != null)
            {
                RoutingGridPresenter.HostClosed();
            }
        }

        /// <summary>
        /// Sets the whether the controller has a readonly property.
        /// </summary>
        /// <param name="readOnly">Whether the controller should be readonly.</param>
        public void SetReadOnly(bool readOnly)
        {
            if (RoutingGridPresenter != null)
            {
                RoutingGridPresenter.Enabled = !readOnly;
            }
        }
    }
}
