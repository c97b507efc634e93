/*
 * Runs a modal dialog that shows one worksheet header above a grid of the worksheet rows that
 * match a declaration item, and returns the rows the user ticked. OpenEntity must run first,
 * because it builds the row list that the import command and GetDialogOutput both read. The import
 * command checks that at least one row has UseRow set, asks for confirmation, records the choice
 * and then runs AcceptCommand. After the dialog closes, GetDialogOutput returns the ticked rows
 * only if that choice was recorded, and null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.Constants;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData {
    public class ItemTransitionalDataPresenter : IItemTransitionalDataPresenter, ICreateTransitionalDataPresenter, IModalDialogPresenter {
        #region Instance Variables

        private TransitionalDataViewObject m_Worksheet;
        private BindingSource m_WorksheetHeaderBindingList;
        private BindingSource m_RowBindingList;
        /// <summary>
        /// Becomes true only after the user confirms the import prompt. While it is false,
        /// GetDialogOutput returns null, so cancelling or closing the dialog yields no rows.
        /// </summary>
        private bool m_UserWantsToImportWorksheetIntoDeclaration;
        /// <summary>
        /// The row grid's BindingSource wraps this same list, so UseRow changes made in the grid
        /// are what DataToImport and GetDialogOutput read.
        /// </summary>
        private List<TransitionalRow> m_RowsWhichMatchDeclarationItem;
        /// <summary>
        /// These ids are passed to the custom prompt and compared with the value it returns. They
        /// only need to differ from each other.
        /// </summary>
        private const int YesButton = 200;
        private const int NoButton = 201;
        #endregion Instance Variables

        #region Properties

        public object View {
            get { return EditorView; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ITransitionalDataView EditorView { get; set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected ISequoiaEntityGridPresenter<TransitionalRow> ListPresenter { get; private set; }
        protected ISequoiaEntityGridPresenter<TransitionalDataViewObject> HeaderListPresenter { get; private set; }
        public ICommand CreateTransitionalDataCommand { get; private set; }
        #endregion Properties

        #region Constructor

        public ItemTransitionalDataPresenter(ITransitionalDataView editorView, IUnityContainer unityContainer, IRegionManager regionManager, IMessageBoxService messageBoxService, ISequoiaEntityGridPresenter<TransitionalRow> gridPresenter, ISequoiaEntityGridPresenter<TransitionalDataViewObject> headerPresenter) {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            EditorView = editorView;
            ListPresenter = gridPresenter;
            HeaderListPresenter = headerPresenter;
            CreateCommands();
            // The command exists before the presenter is handed to the view.
            EditorView.SetPresenter(this);
        }

        #endregion Constructor

        #region Create Commands

        private void CreateCommands() {
            var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            CreateTransitionalDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateTransitionalDataCommandHandler);
        }

        /// <summary>
        /// Stops with no prompt when no row is ticked, and stops after the prompt if the user picks
        /// Cancel. Otherwise it sets the import flag and runs AcceptCommand with the same
        /// parameter.
        /// </summary>
        private void CreateTransitionalDataCommandHandler(object obj) {
            if (!DataToImport()) {
                return;
            }
            var immediateDialogResult = MessageBoxService.PromptCustom(new CustomDialogConfig{
                WindowTitle = Properties.Resources.WorksheetTransitionalDataPresenterImportWorksheetCaption,
                MessageText = Properties.Resources.WorksheetTransitionalDataPresenterImportWorksheetDetailedMessage,
                MainInstruction = Properties.Resources.WorksheetTransitionalDataPresenterImportWorksheetQuestion,
                MainIcon = DialogIcon.Question,
                Buttons = new[]{
                    new CustomDialogButton(YesButton, "Import"),
                    new CustomDialogButton(NoButton, "Cancel")
                }
            });
            // Only NoButton cancels, so any other returned value, not just YesButton, goes on to
            // import.
            if (immediateDialogResult == NoButton) {
                return;
            }
            m_UserWantsToImportWorksheetIntoDeclaration = true;
            AcceptCommand.Execute(obj);
        }

        /// <summary>
        /// Returns true as soon as any matching row has UseRow set. For an empty list or one with
        /// nothing ticked, it shows the "no data selected" alert and returns false.
        /// </summary>
        private bool DataToImport() {
            if (m_RowsWhichMatchDeclarationItem.Any(row => row.UseRow)) {
                return true;
            }
            MessageBoxService.Alert( Properties.Resources.WorksheetTransitionalDataPresenterImportWorksheetCaption,
                                    Properties.Resources.WorksheetTransitionalDataPresenterNoDataSelectedMessage,
                                    Properties.Resources.WorksheetTransitionalDataPresenterNoDataSelectedExplanation);
            return false;
        }
        #endregion Create Commands

        public void OpenEntity(TransitionalDataViewObject transitionalHeader, TransitionalRow psuedoRow, RowMatcherConfigurator configurator) {
            m_Worksheet = transitionalHeader;
            // Wraps the single header in a one-item list so the header grid shows exactly one row.
            m_WorksheetHeaderBindingList = new BindingSource(new List<TransitionalDataViewObject> {m_Worksheet}, string.Empty);
            // ToList runs the matcher once, so the grid, DataToImport and GetDialogOutput all
            // share the same row objects.
            m_RowsWhichMatchDeclarationItem = new WorksheetRowMatcher().GetMatchingRows(transitionalHeader, psuedoRow, configurator).ToList();
            m_RowBindingList = new BindingSource(m_RowsWhichMatchDeclarationItem, string.Empty);
            SetupView();
            SetupHeaderGrid();
            SetupGrid();
        }

        private void SetupView() {
            EditorView.SetTitleAndDescription(Properties.Resources.ItemTransitionalDataDialogTitle,
                                            Properties.Resources.ItemTransitionalDataDialogDescription);
        }

        private void SetupGrid() {
            // The type is trimmed and lower-cased before the comparison, so " Import " selects the
            // import builder. Any other value, including "export" or unexpected text, selects the
            // export builder.
            string gridBuilderName = m_Worksheet.WorksheetType.Trim().ToLower() == "import" ? GridBuilderNames.ImportItemTransitionalDataRowGridBuilderName
                : GridBuilderNames.ExportItemTransitionalDataRowGridBuilderName;
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.DataSource = m_RowBindingList;
            // The `as` cast passes null to the view if the grid presenter's View is not a Control.
            EditorView.SetRowListView(ListPresenter.View as Control);
        }

        private void SetupHeaderGrid() {
            string gridBuilderName = GridBuilderNames.CreateDeclarationFromWorksheetHeaderGridBuilderName;
            HeaderListPresenter.BuildGrid(gridBuilderName);
            HeaderListPresenter.DataSource = m_WorksheetHeaderBindingList;
            EditorView.SetHeaderListView(HeaderListPresenter.View as Control);
        }

        public object GetDialogOutput() {
            if (!m_UserWantsToImportWorksheetIntoDeclaration) {
                return null;
            }
            // Builds a new list holding only the rows with UseRow set, in the grid's order.
            return m_RowsWhichMatchDeclarationItem.Where(x => x.UseRow).ToList();
        }
    }
}
