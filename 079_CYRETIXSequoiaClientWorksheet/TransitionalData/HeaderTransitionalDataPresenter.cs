/*
 * Runs a modal dialog that lists worksheet headers and their rows. The user marks rows as used or
 * kept separate, groups the used rows into numbered declaration items, and hands the chosen rows
 * and headers back to the caller. The constructor creates the commands and attaches the view. Open
 * binds the headers and the flattened rows, then builds both grids. Open must run before any
 * command handler, because every handler reads m_TransitionalHeaders. The organise step sets each
 * row's ItemNumber and marks the data as organised, which the create handler requires before it
 * builds the output, asks for confirmation and runs AcceptCommand. GetDialogOutput then returns
 * either that result or an empty context, depending on whether the user confirmed.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Constants;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Linq;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
    public class HeaderTransitionalDataPresenter :  IHeaderTransitionalDataPresenter,
                                                    ICreateTransitionalDataPresenter,
                                                    IModalDialogPresenter
    {



        /// <summary>
        /// Working record for one declaration item during organising. It holds the hash shared by
        /// the rows merged into the item and the distinct document, AI statement and
        /// previous-document keys collected so far. TryMergeTransitionalRowWithExistingItem uses
        /// these keys to check capacity before adding a row.
        /// </summary>
        private class ItemMetaData
        {

            public int ItemNumber { get; set; }
            public int HashCode { get; set; }
            public List<ItemDocumentMetaData> UniqueDocuments { get; set; }
            public List<ItemAiStatementMetaData> UniqueAiStatements { get; set; }
            public List<ItemPreviousDocumentMetaData> UniquePreviousDocuments { get; set; }
        }

        /// <summary>
        /// Comparison key for one previous document. The class, type and reference are joined with
        /// no separator, so two entries match whenever their joined strings are equal.
        /// string.Format renders a null part as an empty string.
        /// </summary>
        private class ItemPreviousDocumentMetaData
        {

            public string Value { get; }

            public ItemPreviousDocumentMetaData(string previousDocumentClass, string previousDocumentType, string previousdocumentReference)
            {
                Value = string.Format("{0}{1}{2}", previousDocumentClass, previousDocumentType, previousdocumentReference);
            }

        }


        /// <summary>
        /// Comparison key for one document slot: code, status and reference joined with no
        /// separator. GetUniqueDocumentsFromTransitionalRow compares these keys ignoring case.
        /// </summary>
        private class ItemDocumentMetaData
        {

            public string Value { get; }

            public ItemDocumentMetaData(string documentCode, string documentStatus, string documentReference)
            {
                
                Value = string.Format("{0}{1}{2}", documentCode, documentStatus, documentReference);
            }
        }


        /// <summary>
        /// Comparison key for one AI statement: code and text joined with no separator. A null text
        /// contributes nothing to the key.
        /// </summary>
        private class ItemAiStatementMetaData
        {
            public string Value { get; }

            public ItemAiStatementMetaData(string code, string text)
            {
                
                Value = string.Format("{0}{1}", code, text);
            }
        }

        /// <summary>
        /// Grid presenter for the header list. SetupHeaderGrid builds it and binds it to
        /// m_WorksheetHeaderBindingList.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<TransitionalDataViewObject> m_HeaderGridPresenter;

        /// <summary>
        /// The headers passed to Open. The field stays null until Open runs, and every handler
        /// enumerates the rows of all these headers.
        /// </summary>
        private IList<TransitionalDataViewObject> m_TransitionalHeaders;

        /// <summary>
        /// Binding source over the header list, used by the header grid.
        /// </summary>
        private BindingSource m_WorksheetHeaderBindingList;
        /// <summary>
        /// Binding source over the rows of every header, flattened into one sequence for the row
        /// grid.
        /// </summary>
        private BindingSource m_RowBindingList;

        /// <summary>
        /// Set to true only while CreateTransitionalDataCommandHandler is running, and reset when
        /// the user declines a prompt. GetDialogOutput returns the built context only when this
        /// flag is true.
        /// </summary>
        private bool m_UserWantsToImportWorksheetIntoDeclaration;

        private IStaticBarItemPresenter m_StaticBarItemPresenter;
        /// <summary>
        /// Gate for creating output. The organise handler sets it (either path), as does
        /// DisableOrganiseFunctionality. Reset clears it only when organising is enabled.
        /// </summary>
        private bool m_DataOrganised;

        /// <summary>
        /// Result ids for the import-confirmation and reset dialogs. The 99-item dialog uses 1 and
        /// 0 instead.
        /// </summary>
        private const int YesButton = 200;
        private const int NoButton = 201;

        /// <summary>
        /// When true, the Organise toolbar button is not added, organising only marks the data as
        /// organised, and the import prompt uses the stock-record wording.
        /// </summary>
        private bool m_DisableOrganiseFunctionality;

        /// <summary>
        /// Output built by GenerateOutput. Rows beyond item 99 may later be removed from it in
        /// CheckUserWantsToImportFirst99ItemsOnly.
        /// </summary>
        private SelectedWorksheetContext m_SelectedWorksheetContext;
        

        public object View
        {
            get { return EditorView; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ITransitionalDataView EditorView { get; set; }
        public ICommand OrganiseTransitionalDataCommand { get; private set; }
        public ICommand ResetTransitionalDataCommand { get; private set; }
        public ICommand UseAllTransitionalDataCommand { get; private set; }
        public ICommand KeepAllSeparateDataCommand { get; private set; }
        public ICommand IgnoreRowsAlreadyUsedInDeclarationDataCommand { get; private set; }
        protected IStatusToolbarGridPresenter<TransitionalRow> ListPresenter { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        public ICommand CreateTransitionalDataCommand { get; private set; }

        private ICommand UnSeparateSelectedCommand { get; set; }

        private ICommand SeparateSelectedCommand { get; set; }

        private ICommand UnUseSelectedCommand { get; set; }

        private ICommand UseSelectedCommand { get; set; }

        /// <summary>
        /// Stores the dependencies and creates the commands before the view receives the presenter,
        /// so any command the view reads during SetPresenter already exists.
        /// </summary>
        public HeaderTransitionalDataPresenter(ITransitionalDataView editorView,
                                               IUnityContainer unityContainer,
                                               IRegionManager regionManager,
                                               IMessageBoxService messageBoxService,
                                               IStatusToolbarGridPresenter<TransitionalRow> gridPresenter, 
                                               ISequoiaEntityGridPresenter<TransitionalDataViewObject>
                                                   headerGridPresenter)
        {

            m_HeaderGridPresenter = headerGridPresenter;
            UnityContainer = unityContainer;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            
            EditorView = editorView;
            ListPresenter = gridPresenter;

            CreateCommands();

            EditorView.SetPresenter(this);
        }


        /// <summary>
        /// Wraps each handler in a delegate command from the factory resolved out of the container.
        /// The four selection commands are private and reach the user only through the context menu
        /// added in SetupGrid.
        /// </summary>
        private void CreateCommands()
        {
            var factory = UnityContainer.SafeResolve<IDelegateCommandFactory>();

            OrganiseTransitionalDataCommand = factory.CreateDelegateCommand<object>(OrganiseTransitionalDataCommandHandler);
            ResetTransitionalDataCommand = factory.CreateDelegateCommand<object>(ResetTransitionalDataCommandHandler);
            CreateTransitionalDataCommand = factory.CreateDelegateCommand<object>(CreateTransitionalDataCommandHandler);
            UseAllTransitionalDataCommand = factory.CreateDelegateCommand<object>(UseAllTransitionalDataCommandHandler);
            KeepAllSeparateDataCommand = factory.CreateDelegateCommand<object>(KeepAllSeparateCommandDataCommandHandler);
            IgnoreRowsAlreadyUsedInDeclarationDataCommand = factory.CreateDelegateCommand<object>(IgnoreRowsAlreadyUsedInDeclarationDataCommandHandler);
            UseSelectedCommand = factory.CreateDelegateCommand<object>(UseSelectedCommandHandler);
            UnUseSelectedCommand = factory.CreateDelegateCommand<object>(UnUseSelectedCommandHandler);
            SeparateSelectedCommand = factory.CreateDelegateCommand<object>(SeparateSelectedCommandHandler);
            UnSeparateSelectedCommand = factory.CreateDelegateCommand<object>(UnSeparateSelectedCommandHandler);
        }

        /// <summary>
        /// Clears KeepSeparate on each selected row. An empty selection returns at once. Unlike the
        /// bulk handlers, the selection handlers do not wrap their changes in
        /// BeginDataUpdate/EndDataUpdate.
        /// </summary>
        private void UnSeparateSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }

            foreach (var dbmTransitionalRow in ListPresenter.SelectedRows)
            {
                dbmTransitionalRow.KeepSeparate = false;
            }
        }

        /// <summary>
        /// Sets KeepSeparate on each selected row, so the next organise gives each used row its own
        /// item number.
        /// </summary>
        private void SeparateSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }

            foreach (var dbmTransitionalRow in ListPresenter.SelectedRows)
            {
                dbmTransitionalRow.KeepSeparate = true;
            }
        }

        /// <summary>
        /// Clears UseRow on the selected rows, which leaves them out of organising and out of the
        /// output.
        /// </summary>
        private void UnUseSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }

            foreach (var dbmTransitionalRow in ListPresenter.SelectedRows)
            {
                dbmTransitionalRow.UseRow = false;
            }
        }

        /// <summary>
        /// Sets UseRow on the selected rows so that organising and GenerateOutput include them.
        /// </summary>
        private void UseSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }

            foreach (var dbmTransitionalRow in ListPresenter.SelectedRows)
            {
                dbmTransitionalRow.UseRow = true;
            }
        }


        /// <summary>
        /// Takes a snapshot of every row across all headers. It turns off UseRow only for rows
        /// already linked to a declaration item and leaves the rest unchanged. The data-update
        /// bracket groups the grid refresh around the bulk change.
        /// </summary>
        private void IgnoreRowsAlreadyUsedInDeclarationDataCommandHandler(object obj)
        {
            EditorView.Validate();
            var rows =
                m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                .ToArray();

            ListPresenter.BeginDataUpdate();
            foreach (var row in rows.Where(x => x.HasBeenLinkedToDeclarationItem))
            {
                row.UseRow = false;
            }
            ListPresenter.EndDataUpdate();

        }

        /// <summary>
        /// Sets KeepSeparate on every row, whether used or not. After the next organise, each used
        /// row gets an item number of its own.
        /// </summary>
        private void KeepAllSeparateCommandDataCommandHandler(object obj)
        {
            EditorView.Validate();
            var rows =
                m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                .ToArray();

            ListPresenter.BeginDataUpdate();
            foreach (var row in rows)
            {
                row.KeepSeparate = true;
            }
            ListPresenter.EndDataUpdate();

        }

        /// <summary>
        /// Output cannot be created until the data is organised. The import flag is set before
        /// GenerateOutput, and each declined prompt clears it again, so GetDialogOutput returns an
        /// empty context on decline.
        /// </summary>
        private void CreateTransitionalDataCommandHandler(object obj)
        {
            if (!m_DataOrganised)
            {
                MessageBoxService.Alert(Resources.NoOrganisedDataCaption, Resources.NoOrganisedDataMessage, Resources.NoOrganisedDataExplanation);
                return;
            }
            m_UserWantsToImportWorksheetIntoDeclaration = true;
            GenerateOutput();

            // If any selected row's item number is above 99, the user is offered the first 99
            // items only. Accepting this skips the plain import confirmation and goes straight to
            // AcceptCommand.
            if (m_SelectedWorksheetContext.SelectedWorksheetRows.Any(x => x.ItemNumber > 99))
            {
                if (!CheckUserWantsToImportFirst99ItemsOnly())
                {
                    m_UserWantsToImportWorksheetIntoDeclaration = false;
                    return;
                }
            }
            else
            {
                if (!CheckUserWantsToImportIntoTheDeclaration())
                {
                    m_UserWantsToImportWorksheetIntoDeclaration = false;
                    return;
                }
            }

            AcceptCommand.Execute(obj);
        }

        /// <summary>
        /// Asks whether to import only items 1 to 99. Only a result of 0 declines. Otherwise the
        /// rows numbered above 99 lose UseRow and are removed from the output context; for example,
        /// with items 1 to 120 the rows of items 100 to 120 are dropped.
        /// </summary>
        private bool CheckUserWantsToImportFirst99ItemsOnly()
        {
            var result = MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle =
                    Resources.WorksheetTransitionalDataPresenterImportWorksheetCaption,
                MainIcon = DialogIcon.Warning,
                MainInstruction = Resources.MaximumNumberOfDeclarationItemsExceededMessage,
                MessageText =
                    Resources.ImportFirst99DeclarationItemsOnlyFromWorksheetQuestion,
                Buttons = new[]
                {
                    new CustomDialogButton(1, "Yes"),
                    new CustomDialogButton(0, "No")
                }
                    
            });

            if (result == 0)
            {
                return false;
            }

            // The rows are copied to a list first, because removing items from
            // SelectedWorksheetRows while a lazy Where query over it is being enumerated would
            // throw.
            var rowsToRemove = m_SelectedWorksheetContext.SelectedWorksheetRows.Where(x => x.ItemNumber > 99)
                                              .ToList();

            foreach (var row in rowsToRemove)
            {
                row.UseRow = false;
                m_SelectedWorksheetContext.SelectedWorksheetRows.Remove(row);
            }

            return true;
        }

        /// <summary>
        /// Asks for final import confirmation, with wording chosen by whether organising is
        /// disabled. It returns true only when the result equals YesButton.
        /// </summary>
        private bool CheckUserWantsToImportIntoTheDeclaration()
        {
            string mainInstruction;
            string messageText;

            if (!m_DisableOrganiseFunctionality)
            {
                mainInstruction =
                    Resources.WorksheetTransitionalDataPresenterImportWorksheetQuestion;
                messageText =
                    Resources.WorksheetTransitionalDataPresenterImportWorksheetDetailedMessage;
            }
            else
            {
                mainInstruction =
                    Resources.ImportWorksheetQuestionIntoStockRecordQuestion;
                messageText =
                    Resources.ImportWorksheetDetailedMessgeInStockRecordMessage;
            }


            var result = MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle =
                    Resources.WorksheetTransitionalDataPresenterImportWorksheetCaption,
                MainInstruction = mainInstruction,
                MessageText = messageText,
                MainIcon = DialogIcon.Warning,
                Buttons = new[]
                {
                    new CustomDialogButton(YesButton, "Import"),
                    new CustomDialogButton(NoButton, "Cancel")
                }
                
            });

            return result == YesButton;
        }
       
        /// <summary>
        /// Asks for confirmation, then clears UseRow, KeepSeparate and ItemNumber on every row,
        /// along with the status bar item count if that item exists yet.
        /// </summary>
        private void ResetTransitionalDataCommandHandler(object obj)
        {
            var result = MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle =
                    Resources.ResetTransitionalDataDialogCaption,
                MainInstruction = Resources.ResetTransitionalDataDialogQuestion,
                MessageText =
                    Resources.ResetTransitionalDataDialogDetailedQuestion
                    ,
                Buttons = new[]
                {
                    new CustomDialogButton(YesButton, "Reset"),
                    new CustomDialogButton(NoButton, "Cancel")
                }
            });

            // Only NoButton cancels. Any other result carries on with the reset.
            if (result == NoButton)
            {
                return;
            }

            var transitionalRows = m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                                    .Select(row => row).ToArray();

            ListPresenter.BeginDataUpdate();

            foreach (var row in transitionalRows)
            {
                row.UseRow = false;
                row.KeepSeparate = false;
                row.ItemNumber = 0;       
            }

            if (m_StaticBarItemPresenter != null)
            {
                m_StaticBarItemPresenter.Caption = string.Empty;
            }


            ListPresenter.EndDataUpdate();

            // With organising disabled, the data stays marked as organised. Otherwise creating
            // output would be blocked, since there is no Organise button to set the flag again.
            if (!m_DisableOrganiseFunctionality)
            {
                m_DataOrganised = false;
            }

        }

        /// <summary>
        /// Sets UseRow on every row of every header, inside one data-update bracket.
        /// </summary>
        private void UseAllTransitionalDataCommandHandler(object obj)
        {
            EditorView.Validate();
            var rows =
                m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                .ToArray();

            ListPresenter.BeginDataUpdate();
            foreach (var row in rows)
            {
                row.UseRow = true;
            }
            ListPresenter.EndDataUpdate();

        }

        /// <summary>
        /// With organising disabled, this only marks the data as organised. Otherwise it renumbers
        /// the rows and shows the item count in the status bar.
        /// </summary>
        private void OrganiseTransitionalDataCommandHandler(object obj)
        {
            EditorView.Validate();
            if (m_DisableOrganiseFunctionality)
            {
                m_DataOrganised = true;
                return;
            }

            ListPresenter.BeginDataUpdate();
            var itemcount = OrganiseTransitionalData();
            // NumberOfDeclarationItemCaption is a format string that takes the item count as its
            // first argument.
            GetBarItemPresenter().Caption = string.Format(Resources.NumberOfDeclarationItemCaption, itemcount);
            ListPresenter.EndDataUpdate();

            
        }

        /// <summary>
        /// Creates the status bar text item on first use and reuses it afterwards. Reset checks the
        /// field for null because the item may not exist yet.
        /// </summary>
        private IStaticBarItemPresenter GetBarItemPresenter()
        {
            if (m_StaticBarItemPresenter == null)
            {
                m_StaticBarItemPresenter = ListPresenter.AddStaticTextItemToStatusBar();
            }

            return m_StaticBarItemPresenter;
        }

        /// <summary>
        /// Stores the headers and builds both binding sources. The row source uses a flattened
        /// sequence over all headers' rows. SetupGrid calls First, so the list must contain at
        /// least one header.
        /// </summary>
        public void Open(IList<TransitionalDataViewObject> transitionalHeaders)
        {

            m_TransitionalHeaders = transitionalHeaders;

            m_WorksheetHeaderBindingList = new BindingSource(m_TransitionalHeaders, string.Empty);
            m_RowBindingList = new BindingSource(m_TransitionalHeaders.SelectMany(x => x.WorksheetRows), string.Empty);

            SetupView();
            SetupHeaderGrid();
            SetupGrid();
        }

        /// <summary>
        /// Must be called before Open for the Organise button to be left out of the toolbar. It
        /// also marks the data as organised so output can be created without organising.
        /// </summary>
        public void DisableOrganiseFunctionality()
        {
            m_DisableOrganiseFunctionality = true;
            m_DataOrganised = true;
        }


        private void SetupView()
        {
            EditorView.SetTitleAndDescription(Resources.FullTransitionalDataDialogTitle,
                Resources.FullTransitionalDataDialogDescription);
        }

        /// <summary>
        /// Builds the header grid from its named layout, binds it to the header source and places
        /// its control in the view.
        /// </summary>
        private void SetupHeaderGrid()
        {
            var gridBuilderName = GridBuilderNames.CreateDeclarationFromWorksheetHeaderGridBuilderName;

            m_HeaderGridPresenter.BuildGrid(gridBuilderName);

            m_HeaderGridPresenter.DataSource = m_WorksheetHeaderBindingList;

            EditorView.SetHeaderListView(m_HeaderGridPresenter.View as Control);
        }

        /// <summary>
        /// Adds the toolbar buttons, ordered by the numbers 0 to 40, and the four context-menu
        /// selection commands, then builds the row grid and binds it.
        /// </summary>
        private void SetupGrid()
        {



            ListPresenter.AddToolbarItemOnly("Use All", Resources.FinaliseImage, 0, UseAllTransitionalDataCommand);
            
            if (!m_DisableOrganiseFunctionality)
            {
                ListPresenter.AddToolbarItemOnly(Resources.OrganiseTransitionalDataCaption, Resources.organiseData, 10, OrganiseTransitionalDataCommand);
            }

            ListPresenter.AddToolbarItemOnly(Resources.KeepAllSeparateCaption, Resources.KeepAllSeparate, 20, KeepAllSeparateDataCommand);
            ListPresenter.AddToolbarItemOnly(Resources.IgnoreLinkedRowsDataCaption, Resources.link, 30, IgnoreRowsAlreadyUsedInDeclarationDataCommand);
            ListPresenter.AddToolbarItemOnly(Resources.ResetTransitionalDataCaption, Resources.resetData, 40, ResetTransitionalDataCommand);
            
            ListPresenter.AddContextMenuOnly("Use Selected", null, 0, UseSelectedCommand, true);
            ListPresenter.AddContextMenuOnly("Un-Use Selected", null, 1, UnUseSelectedCommand, true);
            ListPresenter.AddContextMenuOnly("Separate Selected", null, 2, SeparateSelectedCommand, true);
            ListPresenter.AddContextMenuOnly("Un-Separate Selected", null, 3, UnSeparateSelectedCommand, true);
            
            // The first header's WorksheetType, trimmed and lower-cased, chooses the row layout.
            // For example, " Import " uses the import layout, and any other value uses the export
            // layout.
            var gridBuilderName = m_TransitionalHeaders.First().WorksheetType.Trim().ToLower() == "import"
                                      ? GridBuilderNames.ImportTransitionalDataRowGridBuilderName
                                      : GridBuilderNames.ExportTransitionalDataRowGridBuilderName;

            ListPresenter.BuildGrid(gridBuilderName);

            ListPresenter.DataSource = m_RowBindingList;
            EditorView.SetRowListView(ListPresenter.View as Control);
        }
        
        /// <summary>
        /// Assigns item numbers to rows and returns the number of items. If there are no rows, or
        /// none is used, it returns 0 and changes nothing, including m_DataOrganised.
        /// </summary>
        private int OrganiseTransitionalData()
        {
            if (!m_TransitionalHeaders.SelectMany(x => x.WorksheetRows).Any() || 
                m_TransitionalHeaders.SelectMany(x => x.WorksheetRows).All(x => !x.UseRow))
            {
                return 0;
            }

            // Unused rows are set to item 0 so that earlier numbers do not carry over.
            foreach (var worksheetRow in m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                                          .Where(worksheetRow => !worksheetRow.UseRow))
            {
                worksheetRow.ItemNumber = 0;
            }

            // Separated rows are numbered last, in LineNumber order.
            var toBeSeparatedRows = m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                                         .Where(worksheetRow => worksheetRow.UseRow)
                                                         .Where(worksheetRow => worksheetRow.KeepSeparate)
                                                         .OrderBy(worksheetRow => worksheetRow.LineNumber)
                                                         .ToArray();

            // Rows to be merged are sorted by hash, so items are numbered in ascending hash order.
            var toBeOrganisedRows = m_TransitionalHeaders.SelectMany(x => x.WorksheetRows)
                                                         .Where(worksheetRow => worksheetRow.UseRow)
                                                         .Where(worksheetRow => !worksheetRow.KeepSeparate)
                                                         .OrderBy(worksheetRow => worksheetRow.GetDeclarationItemHash())
                                                         .ToArray();

            int itemCount = 0;
            var existingItems = new List<ItemMetaData>();


            // Each row joins the first item that has the same hash and room left, or else starts a
            // new item. For example, rows A and B with hash 5, row C with hash 7, and a separated
            // row D give A item 1, B item 1 if there is room, C item 2 and D item 3.
            foreach (var transitionalRow in toBeOrganisedRows)
            {
                var currentRowHash = transitionalRow.GetDeclarationItemHash();
                var mergeableItemsForCurrentRow = existingItems.Where(x => x.HashCode == currentRowHash)
                                                               .ToList();


                if (TryMergeTransitionalRowWithExistingItem(transitionalRow, mergeableItemsForCurrentRow)) continue;

                transitionalRow.ItemNumber = ++itemCount;
                existingItems.Add(CreateNewItemMetadata(itemCount, currentRowHash, transitionalRow));
            }


            foreach (var transitionalRow in toBeSeparatedRows)
            {
                transitionalRow.ItemNumber = ++itemCount;
            }

            m_DataOrganised = true;

            return itemCount;
        }

        /// <summary>
        /// Starts an item from its first row. Uniqueness is checked only against the empty list
        /// passed in, so two equal slots within the same row are both kept.
        /// </summary>
        private ItemMetaData CreateNewItemMetadata(int itemNumber, int currentRowHash, TransitionalRow transitionalRow)
        {
            return new ItemMetaData
            {
                ItemNumber = itemNumber,
                HashCode = currentRowHash,
                UniqueDocuments = GetUniqueDocumentsFromTransitionalRow(transitionalRow, new List<ItemDocumentMetaData>()),
                UniqueAiStatements = GetUniqueAiStatementsFromTransitionalRow(transitionalRow, new List<ItemAiStatementMetaData>()),
                UniquePreviousDocuments = GetUniquePreviousDocumentsFromTransitionalRow(transitionalRow, new List<ItemPreviousDocumentMetaData>())
            };
        }


        /// <summary>
        /// Tries each same-hash item in turn. A row merges only if, after adding its new distinct
        /// entries, an item would have at most 99 documents, 99 AI statements and 9 previous
        /// documents. For example, an item with 97 documents and a row bringing 3 new ones gives
        /// 100, so the next candidate is tried.
        /// </summary>
        private bool TryMergeTransitionalRowWithExistingItem(TransitionalRow transitionalRow, IList<ItemMetaData> existingItems)
        {
            foreach (var existingItem in existingItems)
            {
                #region can we combine document rows

                var documentRows = GetUniqueDocumentsFromTransitionalRow(transitionalRow, existingItem.UniqueDocuments);

                if (documentRows.Count + existingItem.UniqueDocuments.Count > 99)
                {
                    continue;
                }

                #endregion

                #region can we combine AI statment

                var aiStatements = GetUniqueAiStatementsFromTransitionalRow(transitionalRow, existingItem.UniqueAiStatements);

                if (aiStatements.Count + existingItem.UniqueAiStatements.Count > 99)
                {
                    continue;
                }

                #endregion

                #region can we combine Previous documents

                var previousDocuemnts = GetUniquePreviousDocumentsFromTransitionalRow(transitionalRow, existingItem.UniquePreviousDocuments);

                if (previousDocuemnts.Count + existingItem.UniquePreviousDocuments.Count > 9)
                {
                    continue;
                }

                #endregion

                // On success, the row takes the item's number and the item's key lists grow by the
                // new entries only.
                transitionalRow.ItemNumber = existingItem.ItemNumber;

                existingItem.UniqueDocuments.AddRange(documentRows);
                existingItem.UniqueAiStatements.AddRange(aiStatements);
                existingItem.UniquePreviousDocuments.AddRange(previousDocuemnts);

                return true;
            }

            // No candidate had room, so the caller starts a new item.
            return false;
        }

        /// <summary>
        /// Collects the row's five document slots. A slot is skipped when its code is null or
        /// empty, or when its key is already in the given list, compared ignoring case under the
        /// invariant culture.
        /// </summary>
        private List<ItemDocumentMetaData> GetUniqueDocumentsFromTransitionalRow(TransitionalRow transitionalRow, IList<ItemDocumentMetaData> existingItemUniqueDocuments)
        {
            var documentRows= new List<ItemDocumentMetaData>();

            #region DocumentRow 1
            var documentOne = GetDocumentMetaDataFromTransitionalRow(transitionalRow.DocumentCode,
                                                                      transitionalRow.DocumentStatus,
                                                                      transitionalRow.DocumentReference);

            if (documentOne != null &&
                !existingItemUniqueDocuments.Any(x => x.Value.Equals(documentOne.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                documentRows.Add(documentOne);
            }

            #endregion

            #region DocumentRow 2
            var documentTwo = GetDocumentMetaDataFromTransitionalRow(transitionalRow.DocumentCode2,
                                                                      transitionalRow.DocumentStatus2,
                                                                      transitionalRow.DocumentReference2);

            if (documentTwo != null &&
                !existingItemUniqueDocuments.Any(x => x.Value.Equals(documentTwo.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                documentRows.Add(documentTwo);
            }

            #endregion

            #region DocumentRow 3
            var documentThree = GetDocumentMetaDataFromTransitionalRow(transitionalRow.DocumentCode3,
                                                                      transitionalRow.DocumentStatus3,
                                                                      transitionalRow.DocumentReference3);

            if (documentThree != null &&
                !existingItemUniqueDocuments.Any(x => x.Value.Equals(documentThree.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                documentRows.Add(documentThree);
            }

            #endregion

            #region DocumentRow 4
            var documentFour = GetDocumentMetaDataFromTransitionalRow(transitionalRow.DocumentCode4,
                                                                      transitionalRow.DocumentStatus4,
                                                                      transitionalRow.DocumentReference4);

            if (documentFour != null &&
                !existingItemUniqueDocuments.Any(x => x.Value.Equals(documentFour.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                documentRows.Add(documentFour);
            }

            #endregion

            #region DocumentRow 5
            var documentFive = GetDocumentMetaDataFromTransitionalRow(transitionalRow.DocumentCode5,
                                                                      transitionalRow.DocumentStatus5,
                                                                      transitionalRow.DocumentReference5);

            if (documentFive != null &&
                !existingItemUniqueDocuments.Any(x => x.Value.Equals(documentFive.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                documentRows.Add(documentFive);
            }

            #endregion
            
            return documentRows;
        }

        /// <summary>
        /// A document needs a code. The status and reference may be null or empty.
        /// </summary>
        private ItemDocumentMetaData GetDocumentMetaDataFromTransitionalRow(string code, string status,
                                                                            string reference)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            return new ItemDocumentMetaData(code, status, reference);
        }


        /// <summary>
        /// Collects the row's five AI statement slots. It skips those with an empty code and those
        /// whose key is already in the given list, ignoring case.
        /// </summary>
        private List<ItemAiStatementMetaData> GetUniqueAiStatementsFromTransitionalRow(TransitionalRow transitionalRow, List<ItemAiStatementMetaData> existingItemUniqueAiStatements)
        {
            var aiStaments = new List<ItemAiStatementMetaData>();

            #region Ai Statement One

            var aiStatementOne = GetAiStatementMetaDataFromTransitionalRow(transitionalRow.AiStatementCode,
                                                                             transitionalRow.AiStatementText);

            if (aiStatementOne != null &&
                !existingItemUniqueAiStatements.Any(x => x.Value.Equals(aiStatementOne.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                aiStaments.Add(aiStatementOne);
            }


            #endregion


            #region Ai Statement Two

            var aiStatementTwo = GetAiStatementMetaDataFromTransitionalRow(transitionalRow.AiStatementCode2,
                                                                           transitionalRow.AiStatementText2);

            if (aiStatementTwo != null &&
                !existingItemUniqueAiStatements.Any(x => x.Value.Equals(aiStatementTwo.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                aiStaments.Add(aiStatementTwo);
            }


            #endregion

            #region Ai Statement Three

            var aiStatementThree = GetAiStatementMetaDataFromTransitionalRow(transitionalRow.AiStatementCode3,
                                                                             transitionalRow.AiStatementText3);

            if (aiStatementThree != null &&
                !existingItemUniqueAiStatements.Any(x => x.Value.Equals(aiStatementThree.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                aiStaments.Add(aiStatementThree);
            }


            #endregion

            #region Ai Statement Four

            var aiStatementFour = GetAiStatementMetaDataFromTransitionalRow(transitionalRow.AiStatementCode4,
                                                                            transitionalRow.AiStatementText4);

            if (aiStatementFour != null &&
                !existingItemUniqueAiStatements.Any(x => x.Value.Equals(aiStatementFour.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                aiStaments.Add(aiStatementFour);
            }


            #endregion

            #region Ai Statement Five

            var aiStatementFive = GetAiStatementMetaDataFromTransitionalRow(transitionalRow.AiStatementCode5,
                                                                            transitionalRow.AiStatementText5);

            if (aiStatementFive != null &&
                !existingItemUniqueAiStatements.Any(x => x.Value.Equals(aiStatementFive.Value, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                aiStaments.Add(aiStatementFive);
            }


            #endregion

            return aiStaments;
        }


        /// <summary>
        /// An AI statement needs a code. The text may be null or empty.
        /// </summary>
        private ItemAiStatementMetaData GetAiStatementMetaDataFromTransitionalRow(string code, string text)
        {

            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            return new ItemAiStatementMetaData(code, text);

        }


        /// <summary>
        /// Collects the row's three previous-document slots. Unlike documents and AI statements,
        /// these are compared with plain string Equals, which is ordinal and case-sensitive.
        /// </summary>
        private List<ItemPreviousDocumentMetaData> GetUniquePreviousDocumentsFromTransitionalRow(TransitionalRow transitionalRow,
                                                                                List<ItemPreviousDocumentMetaData> existingItemUniquePreviousDocuments)
        {
            var previousDocuments = new List<ItemPreviousDocumentMetaData>();

            #region Previous Document One

            var previousDocumentOne = GetPreviousDocumentMetaDataFromTransitionalRow(transitionalRow.PreviousDocument1Class,
                                                                                     transitionalRow.PreviousDocument1Type,
                                                                                     transitionalRow.PreviousDocument1Reference);

            if (previousDocumentOne != null &&
                !existingItemUniquePreviousDocuments.Any(x => x.Value.Equals(previousDocumentOne.Value)))
            {
                previousDocuments.Add(previousDocumentOne);
            }


            #endregion

            #region PreviousDocument Two

            var previousDocumentTwo = GetPreviousDocumentMetaDataFromTransitionalRow(transitionalRow.PreviousDocument2Class,
                                                                                     transitionalRow.PreviousDocument2Type,
                                                                                     transitionalRow.PreviousDocument2Reference);

            if (previousDocumentTwo != null &&
                !existingItemUniquePreviousDocuments.Any(x => x.Value.Equals(previousDocumentTwo.Value)))
            {
                previousDocuments.Add(previousDocumentTwo);
            }


            #endregion

            #region PreviousDocument Three

            var previousDocumentThree = GetPreviousDocumentMetaDataFromTransitionalRow(transitionalRow.PreviousDocument3Class,
                                                                                     transitionalRow.PreviousDocument3Type,
                                                                                     transitionalRow.PreviousDocument3Reference);

            if (previousDocumentThree != null &&
                !existingItemUniquePreviousDocuments.Any(x => x.Value.Equals(previousDocumentThree.Value)))
            {
                previousDocuments.Add(previousDocumentThree);
            }


            #endregion

            return previousDocuments;
        }


        /// <summary>
        /// A previous document needs a class. The type and reference may be null or empty.
        /// </summary>
        private ItemPreviousDocumentMetaData GetPreviousDocumentMetaDataFromTransitionalRow(string documentClass, string documentType, string documentReference)
        {
            if (string.IsNullOrEmpty(documentClass))
            {
                return null;
            }

            return new ItemPreviousDocumentMetaData(documentClass, documentType, documentReference);
        }

        /// <summary>
        /// Returns an empty context unless the user confirmed the import during the create command,
        /// for example after cancelling or closing without creating.
        /// </summary>
        public object GetDialogOutput()
        {
            if (!m_UserWantsToImportWorksheetIntoDeclaration)
            {
                return new SelectedWorksheetContext();
            }

            return m_SelectedWorksheetContext;

        }

        /// <summary>
        /// Rebuilds the context on each call from the used rows of all headers, sorted by
        /// ItemNumber. OrderBy is stable, so rows with the same number keep their header and row
        /// order.
        /// </summary>
        private void GenerateOutput()
        {
            m_SelectedWorksheetContext = new SelectedWorksheetContext();

            var selectedRows = (from header in m_TransitionalHeaders
                                from row in header.WorksheetRows
                                where row.UseRow
                                select row).ToList()
                .Where(row => row.UseRow)
                .OrderBy(x=>x.ItemNumber)
                .ToList();

            m_SelectedWorksheetContext.SelectedWorksheetRows.AddRange(selectedRows);

            // The headers are the distinct Header values of the selected rows, in order of first
            // appearance after sorting.
            var selectedHeaders = (from s in selectedRows select s.Header).Distinct().ToList();

            m_SelectedWorksheetContext.SelectedWorksheetHeaders.AddRange(selectedHeaders);

        }




    }
}
