/*
 * Shows the guarantees of one declaration header as editable rows in a grid. SetupPresenter must
 * run first: it stores the header taken from the caller's current item, resolves the grid
 * presenter and builder from the container, flattens the header's guarantees into row objects and
 * wraps that private list in a BindingSource it creates and owns. The add and remove commands sit
 * in the grid's context menu, and add is also bound to the down arrow. Both commands change the
 * header, then edit the row list and reset bindings so the grid redraws. HostClosed and Dispose
 * release the grid presenter and the binding source once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Validation;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter {
     public  class GuaranteesListPresenter : IGuaranteesListPresenter, INctsListPresenter, IDisposable {



        #region Fields...

        /// <summary>
        /// Set by the first Dispose(bool) call, so any later explicit or finalizer call does
        /// nothing.
        /// </summary>
        bool m_Disposed = false;
        /// <summary>
        /// The same list instance is the data source of BindingSource, so rows are added or removed
        /// here and then ResetBindings makes the grid show the change.
        /// </summary>
        IList<NctsGuaranteeDataRowObject> m_GuaranteeDataRows;

        #endregion



        #region Constructor

        /// <summary>
        /// Base constructor for the item presenter, accepting the container and instatiating the view...
        /// </summary>
        /// <param name="container"></param>
        /// <param name="messageBoxService"></param>
        public GuaranteesListPresenter(IUnityContainer container, IMessageBoxService messageBoxService) {
            Container = container;
            MessageBoxService = messageBoxService;
        }

        #endregion

        #region Destructor
        /// <summary>
        /// Destructor of the presenter so its explicitly remove from memory
        /// </summary>
        ~GuaranteesListPresenter() {
            // Passes false so only the disposed flag is set; managed members are left alone when
            // running on the finalizer thread.
            Dispose(false);
        }
        #endregion

        #region Properties...

        /// <summary>
        /// Property which returns the persistence controller
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }


        protected BindingSource BindingSource {
            get; private set;
        }

        /// <summary>
        /// Gets the unity container...
        /// </summary>
        protected IUnityContainer Container {
            get; private set;
        }

        /// <summary>
        /// Property which returns a link to the <see cref="IMessageBoxService"/>
        /// </summary>
        protected IMessageBoxService MessageBoxService {
            get; set;
        }

        #region Membership of INctsListPresenter

        public  Control View {
            // Needs SetupPresenter first, since ListPresenter is null until then; the as cast
            // yields null if the grid view is not a Control.
            get { return ListPresenter.View as Control;  }
        }

        public  IToolbarGridPresenter<NctsGuaranteeDataRowObject> ListPresenter {
            get; private set;
        }


        public ICommand AddCommand {
            get; private set;
        }

        public ICommand RemoveCommand {
            get; private set;
        }

        protected NctsDeclarationHeader ParentHeaderRecord {
            get; private set;
        }

        #endregion

        #endregion
        public INctsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController) {
            PersistenceController = persistenceController;
            // The caller's current item must be a NctsDeclarationHeader, or this cast throws; the
            // header is read again by BuildDataRows and by both command handlers.
            ParentHeaderRecord = (NctsDeclarationHeader)bindingSource.Current;

            // The list prsenter is created in unity container
            ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsGuaranteeDataRowObject>>();

            // Build the grid...
            var gridBuilder = Container.Resolve<IGridBuilder>(GridBuilderNames.NctsGuaranteeGridBuilderName);

            ListPresenter.BuildGrid(gridBuilder);

            // Managing the data rows
            m_GuaranteeDataRows = BuildDataRows();
            // An empty data member binds the list itself, not one of its properties.
            BindingSource = new BindingSource(m_GuaranteeDataRows, string.Empty);

            // Setup the binding source for the presenter...
            ListPresenter.DataSource = BindingSource;

            ListPresenter.AddStaticToolbarItem(Resources.GuaranteesListPresenterCaption, null, 0);

            IDelegateCommandFactory delegateFactory = Container.Resolve<IDelegateCommandFactory>();

            // The handlers read ParentHeaderRecord, BindingSource and m_GuaranteeDataRows, all of
            // which are set above, so these commands are only usable after this method.
            AddCommand = delegateFactory.CreateDelegateCommand<object>(AddNewRecordCommandHandler);
            RemoveCommand = delegateFactory.CreateDelegateCommand<object>(RemoveRecordCommandHandler);

            ListPresenter.AddContextMenuItem(Properties.Resources.ItemsListPresenterNewButtonCaption,
                                             Resources.addImage,
                                             100,
                                             AddCommand);

            ListPresenter.AddContextMenuItem(Properties.Resources.ItemsListPresenterDeleteButtonCaption,
                                             Resources.deleteImage,
                                             200,
                                             RemoveCommand);

            // Set the default button..
            ListPresenter.DownArrowCommand = AddCommand;

            // Returns itself so the caller can use it through INctsListPresenter right away.
            return this;
        }

        /// <summary>
        /// Builds one row per guarantee reference across all guarantees, then one row per guarantee
        /// that has no references, so each guarantee appears at least once. For guarantees A with
        /// two references and B with none, the rows are A's first reference, A's second reference,
        /// then B. The header must also be a NctsDeclarationHeaderDataRow, or the cast throws.
        /// </summary>
        IList<NctsGuaranteeDataRowObject> BuildDataRows() {

            // The result selector drops the guarantee and keeps only the reference; ToArray takes
            // a snapshot before any rows are built.
            var referenceGuaranteeViewModels = ((NctsDeclarationHeaderDataRow)ParentHeaderRecord).Guarantees
                                                .SelectMany(guarantee => guarantee.GuaranteeReferences,
                                                            (guarantee, reference) => reference).ToArray();

            IList<NctsGuaranteeDataRowObject> dataRows = new List<NctsGuaranteeDataRowObject>();

            // create default guarantee dataRow
            foreach(var referenceGuaranteeViewModel in referenceGuaranteeViewModels)
                dataRows.Add(new NctsGuaranteeDataRowObject(Container, PersistenceController, referenceGuaranteeViewModel));

            // create reference guarantees for each guarantee without guarantees references
            foreach(var guarantee in ((NctsDeclarationHeaderDataRow)ParentHeaderRecord).Guarantees.Where(guarantee => guarantee.GuaranteeReferences.Count == 0))
                dataRows.Add(new NctsGuaranteeDataRowObject(Container, PersistenceController, guarantee));

            return dataRows;
        }

        void AddNewRecordCommandHandler(object obj) {
            // Any validation result blocks the add; their messages are joined one per line into
            // the alert.
            var check = ParentHeaderRecord.CanAddGuarantee().ToList();

            if(check.Any()) {
                MessageBoxService.Alert(Properties.Resources.GuaranteesListPresenterAddGuaranteeErrorCaption,
                                        Properties.Resources.GuaranteesListPresenterAddGuaranteeErrorMessage,
                                        string.Join(Environment.NewLine, check.Select(x => x.ErrorMessage)));
                return;
            }

            // The header creates the guarantee first; the new row wraps it and is appended, so it
            // sits at index Count - 1.
            var guarantee = ParentHeaderRecord.AddGuarantee();

            var newDataRow = new NctsGuaranteeDataRowObject(Container, PersistenceController, guarantee);

            m_GuaranteeDataRows.Add(newDataRow);

            BindingSource.ResetBindings(false);

            // Moves focus to the new last row, e.g. with three rows after adding, to row index 2.
            ListPresenter.SetFocusFirstColumn(m_GuaranteeDataRows.Count - 1);
        }

        void RemoveRecordCommandHandler(object obj) {

            // Null when the list is empty or the current item is not a guarantee row; nothing is
            // done then.
            var dataRow = BindingSource.Current as NctsGuaranteeDataRowObject;

            if (dataRow == null)
                return;

            // The check is made against the guarantee the row belongs to, not the row itself.
            var check = ParentHeaderRecord.CanRemoveGuarantee(dataRow.ParentGuarantee).ToList();

            if (check.Any()) {
                MessageBoxService.Alert(Properties.Resources.GuaranteesListPresenterRemoveGuaranteeErrorCaption,
                                        Properties.Resources.GuaranteesListPresenterRemoveGuaranteeErrorMessage,
                                        string.Join(Environment.NewLine, check.Select(x => x.ErrorMessage)));
                return;
            }
            // The delete prompt comes only after validation passes, so a blocked removal never
            // asks the user.
            if(MessageBoxService.PromptDelete(Properties.Resources.DeleteGuaranteePrompt) == PromptDeleteResult.Cancelled)
                return;

            ListPresenter.Validate();
            // No remove method is called on the header here; ClearViewObject on the row is the
            // only change made to the underlying data before the row leaves the list.
            dataRow.ClearViewObject();
            m_GuaranteeDataRows.Remove(dataRow);
            BindingSource.ResetBindings(false);
        }

        #region Membership of IGuaranteesListPresenter...

        /// <summary>
        /// Performs the before save operation
        /// </summary>
        public void BeforeSave() {
        }

        #endregion

        #region Implement membership of INctsListPresenter...
        #region ListPresenter
        #region Host Management

        /// <summary>
        /// Called when the presenter is being hosted and its ready to close
        /// </summary>
        public void HostClosed() {
            // Closing the host is treated as the end of this presenter's life.
            Dispose();
        }

        #endregion
        #endregion

        #endregion


        #region Membership of IDisposable...

        /// <summary>
        /// New dispose pattern, calls the overload method with param set to true
        /// </summary>
        public void Dispose() {
            Dispose(true);
            // Cleanup is done, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Overload which implement the full dispose pattern...
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Check if presenter is disposed or not..
            if (!m_Disposed) {
                // True only from Dispose(); the grid presenter is told it is closed and the owned
                // BindingSource is disposed, while Container and MessageBoxService are kept.
                if (disposing) {
                    // Check if not already disposed...
                    if (ListPresenter != null) {
                        ListPresenter.HostClosed();
                        ListPresenter = null;
                    }

                    if (BindingSource != null) {
                        BindingSource.Dispose();
                        BindingSource = null;
                    }
                    PersistenceController = null;
                }

                m_Disposed = true;
            }
        }
        #endregion
    }
}
