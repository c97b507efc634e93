/*
 * Shows the containers of the declaration item being edited in a toolbar grid, with add and remove
 * actions on its context menu and on the grid's down-arrow command. SetupPresenter must run before
 * anything else. It resolves the grid presenter, builds the columns and creates a child binding
 * source that follows the containers list of whichever item the caller's binding source has as
 * current. The add and remove handlers first ask the owning record whether the change is allowed.
 * If it is not, they show every refusal reason; otherwise they change the record. HostClosed
 * releases the grid presenter, the binding source and both commands.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    /// <summary>
    /// offers operations over the List of Containers in the Declaration line item page
    /// </summary>
    public class ContainersListPresenter : INctsListPresenter
    {
        /// <summary>
        /// Set at the end of the first Dispose call, so any later call skips the release work.
        /// </summary>
        private bool m_Disposed;

        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// BindingSource containing the containers
        /// </summary>
        protected BindingSource BindingSource { get; private set; }

        /// <summary>
        /// access to the DI Container
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// access to the MessageBoxService
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// The UI Control
        /// </summary>
        public Control View
        {
            get
            {
                // Reading this before SetupPresenter throws, because ListPresenter is still null;
                // it also yields null whenever the grid's view is not a Control.
                return ListPresenter.View as Control;
            }
        }

        /// <summary>
        /// Presenter of the Item List
        /// </summary>
        public IToolbarGridPresenter<NctsDeclarationItemContainer> ListPresenter { get; private set; }

        /// <summary>
        /// add new record command
        /// </summary>
        public ICommand AddCommand { get; private set; }

        /// <summary>
        /// remove record command
        /// </summary>
        public ICommand RemoveCommand { get; private set; }

        /// <summary>
        /// Constructor of the container
        /// </summary>
        /// <param name="container"></param>
        public ContainersListPresenter(IUnityContainer container, IMessageBoxService messageBoxService)
        {
            Container = container;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~ContainersListPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// sets up the presenter
        /// </summary>
        /// <param name="bindingSource">binding source to be used</param>
        /// <param name="persistenceController">the persistence controller</param>
        /// <returns>itself</returns>
        public INctsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            this.ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsDeclarationItemContainer>>();
            this.ListPresenter.BuildGrid(Container.Resolve<IGridBuilder>(GridBuilderNames.NctsContainerGridBuilderName));
            // A BindingSource chained to the caller's source with the containers member name lists
            // the containers of the parent's current item, and switches lists when the parent
            // moves to another item.
            this.BindingSource = new BindingSource(bindingSource, CYRETIX.Common.Utilities.GetMemberName<NctsDeclarationItem>(x => x.NctsDeclarationItemContainers));
            this.ListPresenter.DataSource = this.BindingSource;

            this.ListPresenter.AddStaticToolbarItem(Properties.Resources.ContainersListPresenterCaption, null, 0);

            var factory = this.Container.Resolve<IDelegateCommandFactory>();

            // Both handlers receive a parameter and ignore it.
            this.AddCommand = factory.CreateDelegateCommand<object>(this.AddNewRecord);
            this.RemoveCommand = factory.CreateDelegateCommand<object>(this.RemoveRecord);

            // The menu order values 100 and 200 place New before Delete.
            this.ListPresenter.AddContextMenuItem(
                Properties.Resources.ItemsListPresenterNewButtonCaption,
                Properties.Resources.addImage,
                100,
                this.AddCommand);

            this.ListPresenter.AddContextMenuItem(
                Properties.Resources.ItemsListPresenterDeleteButtonCaption,
                Properties.Resources.deleteImage,
                200,
                this.RemoveCommand);

            // The down-arrow command reuses AddCommand, so it runs the same checks and focus step
            // as the New menu item.
            this.ListPresenter.DownArrowCommand = this.AddCommand;
            return this;
        }


        /// <summary>
        /// On adding a new Item
        /// </summary>
        /// <param name="obj"></param>
        private void AddNewRecord(object obj)
        {
            // The record that owns the containers is looked up from the child binding source; if
            // none is found, the add does nothing.
            var declaration = this.Container.Resolve<GetRecordFromBindingSource>().GetItem(this.BindingSource);
            if (declaration.IsBusinessObjectNull())
                return;

            // ToList makes the rules run once, so the same results feed both the Any test and the
            // message, where each ErrorMessage goes on its own line.
            var failResults = declaration.CanAddContainer().ToList();
            if (failResults.Any())
            {
                this.MessageBoxService.Alert(Properties.Resources.ContainerListPresenterAddContainerErrorCaption, Properties.Resources.ContainerListPresenterAddContainerErrorMessage, string.Join(Environment.NewLine, failResults.Select(x => x.ErrorMessage)));
                return;
            }

            declaration.AddContainer();
            // Focuses the first column of row Count - 1, the last index: with three containers
            // after the add, that is row 2.
            this.ListPresenter.SetFocusFirstColumn(declaration.NctsDeclarationItemContainers.Count - 1);
        }

        /// <summary>
        /// removes the rwcord 
        /// </summary>
        /// <param name="obj"></param>
        private void RemoveRecord(object obj)
        {
            // Each guard returns quietly: no current row, a current row that is not a usable
            // container, or no owning record.
            if (this.BindingSource.Current == null)
                return;
            var container = this.BindingSource.Current as NctsDeclarationItemContainer;

            if (container.IsBusinessObjectNull())
                return;

            var declaration = this.Container.Resolve<GetRecordFromBindingSource>().GetItem(this.BindingSource);
            if (declaration.IsBusinessObjectNull())
                return;

            // The rules are checked before the confirmation prompt, so the user is never asked to
            // confirm a removal that would then be refused.
            var failResults = declaration.CanRemoveContainer(container).ToList();
            if (failResults.Any())
            {
                this.MessageBoxService.Alert(Properties.Resources.ContainerListPresenterRemoveContainerErrorCaption,
                    Properties.Resources.ContainerListPresenterRemoveContainerErrorMessage,
                    string.Join(Environment.NewLine, failResults.Select(x => x.ErrorMessage)));
                return;
            }

            var promptResult = this.MessageBoxService.PromptDelete(Properties.Resources.DeleteContainerMessage);
            // Only an explicit No cancels; any other prompt result goes on to remove the
            // container.
            if (promptResult == PromptDeleteResult.No)
                return;

            declaration.RemoveContainer(container);

        }

        /// <summary>
        /// called when the host is going to unload it's presenters
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        #region IDisposable

        public void Dispose()
        {
            // The finalizer is suppressed after the release because it would have nothing left to
            // do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, which is the finalizer path, no other object is touched and
        /// only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (ListPresenter != null)
                    {
                        // The grid presenter is released through its own HostClosed rather than by
                        // disposing it directly.
                        ListPresenter.HostClosed();
                        ListPresenter = null;
                    }


                    if (BindingSource != null)
                    {
                        BindingSource.Dispose();
                        BindingSource = null;
                    }

                    // Each command is released through its IDisposable side and its reference
                    // cleared, so a repeated check sees null.
                    if (AddCommand != null)
                    {
                        ((IDisposable)AddCommand).Dispose();
                        AddCommand = null;
                    }

                    if (RemoveCommand != null)
                    {
                        ((IDisposable)RemoveCommand).Dispose();
                        RemoveCommand = null;
                    }

                    PersistenceController = null;
                }
            }

            m_Disposed = true;
        }

        #endregion
    }
}
