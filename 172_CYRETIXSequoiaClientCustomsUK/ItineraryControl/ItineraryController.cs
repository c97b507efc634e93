/*
 * Presents the itineraries of one SadHeader in a toolbar grid and lets the user add or remove them
 * through context menu commands. The constructor only builds the two commands. SetupController
 * must then be called: it wraps the header's ordered itineraries in ItineraryViewObject instances
 * behind a BindingSource, then resolves and configures the grid presenter. Both handlers first
 * check that the declaration is not locked. They change the header first and then apply the same
 * change to the binding source, so the grid follows the header.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    public class ItineraryController
    {
        /// <summary>
        /// Set by SetupController and read by every handler, so neither command can do its work
        /// before setup.
        /// </summary>
        private SadHeader m_SadHeader;
        /// <summary>
        /// Wraps m_DataSource; adds and removes go through it so that the bound grid is notified of
        /// each change.
        /// </summary>
        private BindingSource m_ListBindingSource;
        private List<ItineraryViewObject> m_DataSource;

        /// <summary>
        /// The presenter is only resolved in SetupView, so View and Enabled are usable only after
        /// SetupController has run.
        /// </summary>
        public Control View
        {
            get { return RoutingGridPresenter.View as Control; }
        }

        public ICommand AddItineraryCommand { get; private set; }
        public ICommand RemoveItineraryCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
        protected IToolbarGridPresenter<ItineraryViewObject> RoutingGridPresenter { get; set; }


        public bool Enabled
        {
            get { return RoutingGridPresenter.Enabled; }
            set { RoutingGridPresenter.Enabled = value; }
        }

        public ItineraryController(
            IUnityContainer unityContainer,
            IMessageBoxService messageBoxService,
            IDelegateCommandFactory delegateCommandFactory)
        {
            
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
            DelegateCommandFactory = delegateCommandFactory;

            SetupCommands();
        }

        private void SetupCommands()
        {
            AddItineraryCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddItineraryCommandHandler);
            // The remove command receives the grid's selected rows as a list of objects.
            RemoveItineraryCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(RemoveItineraryCommandHandler);
        }

        public void SetupController(SadHeader sadHeader)
        {
            m_SadHeader = sadHeader;
            SetupDataSource();
            SetupView();
        }

        private void SetupDataSource()
        {

            m_DataSource = new List<ItineraryViewObject>();

            // The order of OrderedItineraries becomes the row order of the grid.
            foreach (Itinerary itinerary in m_SadHeader.OrderedItineraries)
            {
                m_DataSource.Add(new ItineraryViewObject(itinerary));
            }

            m_ListBindingSource = new BindingSource {DataSource = m_DataSource};
        }

        private void SetupView()
        {

            // A fresh presenter is resolved on each SetupController call.
            RoutingGridPresenter = UnityContainer.Resolve<IToolbarGridPresenter<ItineraryViewObject>>();

            RoutingGridPresenter.BuildGrid("grid://itinerariesList");

            RoutingGridPresenter.AddStaticToolbarItem(Resources.RoutingGridCaption);

            RoutingGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption,
                                                    Resources.declarationAddImage, 0,
                                                    AddItineraryCommand);

            RoutingGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption,
                                                    Resources.declarationDeleteImage, 10,
                                                    RemoveItineraryCommand);

            // The down-arrow key runs the same add command as the New menu item.
            RoutingGridPresenter.DownArrowCommand = AddItineraryCommand;

            RoutingGridPresenter.DataSource = m_ListBindingSource;
        }

        //events
        private void AddItineraryCommandHandler(object obj)
        {
            if (!CheckDeclarationUnLocked())
            {
                return;
            }

            AddItinerary();
        }
        private void RemoveItineraryCommandHandler(List<object> itineraries)
        {
            // Only a single selected ItineraryViewObject is removed; no selection, several rows or
            // another row type are ignored without a message.
            if (itineraries == null ||
                   itineraries.Count != 1 ||
                   !(itineraries[0] is ItineraryViewObject))
            {
                return;
            }

            // The confirmation comes before the lock check, so on a locked declaration the user
            // sees the prompt and then the locked alert.
            if (MessageBoxService.PromptDelete(Resources.DeleteItineraryMessage) == PromptDeleteResult.No)
            {
                return;
            }

            if (!CheckDeclarationUnLocked())
            {
                return;
            }

            RemoveItinerary(itineraries[0] as ItineraryViewObject);
        }

        //general
        private void AddItinerary()
        {
            try
            {
                Itinerary itinerary = m_SadHeader.AddNewItinerary();
                m_ListBindingSource.Add(new ItineraryViewObject(itinerary));
                // Focuses the last row by index. For example, after adding to a header that held 2
                // itineraries, Count is 3 and row 2 is focused. This relies on the new row sitting
                // last in the grid.
                RoutingGridPresenter.SetFocusFirstColumn(m_SadHeader.Itineraries.Count - 1);
            }
            catch (InvalidOperationException)
            {
                // AddNewItinerary reports a full header with InvalidOperationException, and the
                // exception is thrown before anything is added to the binding source. The alert
                // fills in the limit as the literal 99.
                MessageBoxService.Alert(
                Resources.ItineraryTypeName,
                string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.ItineraryTypeName),
                string.Format(
                    Resources.MaximumNumberOfRecordsExceededText,
                    Resources.ItineraryTypeName,
                    99));
            }
        }
        private void RemoveItinerary(ItineraryViewObject wrappedItinerary)
        {
            try
            {
                // The header is changed first; if DeleteItinerary throws, the row stays in the
                // grid and the exception message is shown inside the alert text.
                m_SadHeader.DeleteItinerary(wrappedItinerary.WrappedItinerary);
                m_ListBindingSource.Remove(wrappedItinerary);
            }
            catch (InvalidOperationException e)
            {
                MessageBoxService.Alert(
                    Resources.UnableToDeleteRecordCaption,
                    Resources.UnableToDeleteRecordMessage,
                    string.Format(
                        Resources.UnableToDeleteRecordText,
                        e.Message));
            }
        }
        /// <summary>
        /// Returns true when editing is allowed; otherwise it alerts the user and returns false, so
        /// callers simply stop.
        /// </summary>
        private bool CheckDeclarationUnLocked()
        {
            if (!m_SadHeader.Declaration.Locked)
            {
                return true;
            }

            MessageBoxService.Alert(
                Resources.LockedRecordCaption,
                Resources.LockedRecordMessage,
                Resources.LockedRecordText);

            return false;
        }

        //public methods
        public void HostClosed()
        {
            // The null check lets HostClosed and SetReadOnly be called before SetupController
            // without effect.
            if (RoutingGridPresenter != null)
            {
                RoutingGridPresenter.HostClosed();
            }
        }

        public void SetReadOnly(bool readOnly)
        {
            if (RoutingGridPresenter != null)
            {
                RoutingGridPresenter.Enabled = !readOnly;
            }
        }
    }
}
