/*
 * Presents the documents of the current NCTS declaration item as a toolbar grid with New and
 * Delete context-menu commands. SetupPresenter must run first. It resolves the grid presenter and
 * a named grid builder from the Unity container, chains a child BindingSource onto the caller's
 * source and wires the commands. Add and remove both fetch the declaration item from that child
 * source and run its business-rule check. Any rule errors go into one alert, and only otherwise
 * does the handler change the item's document collection. Disposal calls HostClosed on the grid
 * presenter and disposes the child source.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    /// <summary>
    /// Defines a tab page containing Documents.
    /// </summary>
    public class DocumentsListPresenter : INctsListPresenter
    {
        #region Private fields

        /// <summary>
        /// Set once disposal has run, so later Dispose or HostClosed calls do nothing.
        /// </summary>
        private bool m_Disposed;

        #endregion

        #region Properties

        /// <summary>
        /// PersistenceController object.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// BindingSource object bound to the documents of the declaration item.
        /// </summary>
        protected BindingSource BindingSource { get; private set; }

        /// <summary>
        /// Gets Unit Container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Message box service.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Gets View.
        /// </summary>
        public Control View
        {
            // ListPresenter is null before SetupPresenter and after disposal, so reading View at
            // those times throws NullReferenceException.
            get { return ListPresenter.View as Control; }
        }

        /// <summary>
        /// Grid presenter resolved in SetupPresenter; View, the context menu, the down-arrow
        /// binding and disposal all go through it.
        /// </summary>
        public IToolbarGridPresenter<NctsDocument> ListPresenter { get; private set; }

        /// <summary>
        /// Add New Item Command
        /// </summary>
        public ICommand AddCommand { get; private set; }

        /// <summary>
        /// Remove Commands
        /// </summary>
        public ICommand RemoveCommand { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of DocumentsListPresenter.
        /// </summary>
        public DocumentsListPresenter(IUnityContainer container,
                                                IMessageBoxService messageBoxService)
        {
            // The constructor only stores dependencies; no grid exists until SetupPresenter is
            // called.
            Container = container;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// The finalizer passes false, so it only sets the disposed flag and touches no managed
        /// references.
        /// </summary>
        ~DocumentsListPresenter()
        {
            Dispose(false);
        }

        #endregion

        #region Presenter Setup

        /// <summary>
        /// Setup the presenter.
        /// </summary>
        public INctsListPresenter SetupPresenter(BindingSource bindingSource,
                                                            IPersistenceController persistenceController)
        {
            //Build Grid
            ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsDocument>>();
            // The builder is resolved by registration name, which selects the produced-document
            // grid layout for this list.
            var builder = Container.Resolve<IGridBuilder>(Constants.GridBuilderNames.NctsProducedDocumentGridBuilderName);
            ListPresenter.BuildGrid(builder);

            //Data setup
            BindingSource = new BindingSource(bindingSource, Utilities.GetMemberName<NctsDeclarationItem>(x => x.NctsDocuments));
            // A WinForms BindingSource chained to a parent with a data member lists the
            // NctsDocuments of whichever declaration item is current in the parent, and follows it
            // when the parent's position changes.
            ListPresenter.DataSource = BindingSource;

            //Toolbar caption
            ListPresenter.AddStaticToolbarItem(Resources.DocumentsListPresenterCaption, null, 0f);

            //Context Menu Setup
            var factory = Container.Resolve<IDelegateCommandFactory>();
            // Both commands wrap private handlers that ignore their parameter.
            AddCommand = factory.CreateDelegateCommand<object>(AddNewRecord);
            RemoveCommand = factory.CreateDelegateCommand<object>(RemoveRecord);

            // The context items and the public AddCommand and RemoveCommand properties share the
            // same command objects.
            ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterNewButtonCaption, Resources.addImage,
                                                       100f, AddCommand);
            ListPresenter.AddContextMenuItem(Resources.ItemsListPresenterDeleteButtonCaption, Resources.deleteImage,
                                                       200f, RemoveCommand);

            //Bind down arrow to AddCommand
            ListPresenter.DownArrowCommand = AddCommand;

            // Returning this lets the caller set up the presenter and keep it in one expression.
            return this;
        }
        #endregion

        private void AddNewRecord(object obj)
        {
            // The owning declaration item is looked up from the child BindingSource on every call,
            // so it reflects the parent's current row at that moment.
            var declarationItem = Container.Resolve<GetRecordFromBindingSource>().GetItem(BindingSource);
            if (declarationItem.IsBusinessObjectNull())
                return;

            //Run through Business Rules
            var errors = declarationItem.CanAddProducedDocument().ToList();
            // ToList runs the rule check once; any errors are joined one per line into a single
            // alert, and nothing is added.
            if (errors.Any())
            {
                MessageBoxService.Alert(Resources.ProducedDocumentListPresenterAddProducedDocumentErrorCaption,
                                        Resources.ProducedDocumentListPresenterAddProducedDocumentErrorMessage,
                                        String.Join(Environment.NewLine, errors.Select(x => x.ErrorMessage)));
                return;
            }

            // Reached only when the rule check returned no errors.
            declarationItem.AddProducedDocument();
            // Focus goes to the last row index: with 4 documents after adding, row 3 gets focus on
            // its first column.
            ListPresenter.SetFocusFirstColumn(declarationItem.NctsDocuments.Count - 1);
        }

        /// <summary>
        /// Steps in order: a current row, then the owning item, then the remove rules, then user
        /// confirmation; any failed step returns without changes.
        /// </summary>
        private void RemoveRecord(object obj)
        {
            //Check selected record
            if (BindingSource.Current == null)
                return;

            // The as-cast yields null when the current row is not an NctsDocument.
            var selectedRecord = BindingSource.Current as NctsDocument;
            if (selectedRecord.IsBusinessObjectNull())
                return;

            var declarationItem = Container.Resolve<GetRecordFromBindingSource>().GetItem(BindingSource);
            if (declarationItem.IsBusinessObjectNull())
                return;

            //Run through Remove Business Rule
            var errors = declarationItem.CanRemoveProducedDocument(selectedRecord).ToList();
            // Rule errors block removal before the user is asked to confirm.
            if (errors.Any())
            {
                MessageBoxService.Alert(Resources.ProducedDocumentListPresenterRemoveProducedDocumentErrorCaption,
                                        Resources.ProducedDocumentListPresenterRemoveProducedDocumentErrorMessage,
                                           String.Join(Environment.NewLine, errors.Select(x => x.ErrorMessage)));
                return;
            }

            //Prompt to confirm delete
            if ((int)MessageBoxService.PromptDelete(Resources.DeleteDocumentMessage) == (int)PromptDeleteResult.No)
                return;

            // Reached only when the prompt result, compared by integer value with
            // PromptDeleteResult.No, is not No.
            declarationItem.RemoveProducedDocument(selectedRecord);
        }

        #region Dispose

        /// <summary>
        /// Closing the host disposes this presenter fully, the same as calling Dispose.
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit dispose keeps the finalizer from running
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return here, so calling both HostClosed and Dispose is harmless.
            if (m_Disposed) return;
            // Managed references are released only on an explicit dispose, never from the
            // finalizer.
            if (disposing)
            {
                // Release references.
                if (ListPresenter != null)
                {
                    // The grid presenter gets its own HostClosed call before the reference is
                    // dropped.
                    ListPresenter.HostClosed();
                    ListPresenter = null;
                }
                if (BindingSource != null)
                {
                    // Only the child source created in SetupPresenter is disposed here, not the
                    // bindingSource the caller passed in.
                    BindingSource.Dispose();
                    BindingSource = null;
                }
                PersistenceController = null;
            }
            // Set on both paths, so the body runs at most once.
            m_Disposed = true;
        }

        #endregion
    }
}
