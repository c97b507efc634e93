/*
 * Drives the transitional-data dialog: it takes a list of items, wraps it for binding, fills a
 * toolbar grid and lets the user remove one row at a time. The constructor stores its services,
 * builds the remove command and hands itself to the view. SetupPresenter must then be called: it
 * sets the header text, builds the grid with a context-menu remove entry and binds the list.
 * Removals change the caller's own list, and GetDialogOutput returns that same list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Constants;
using CYRETIX.Sequoia.Client.Worksheet.TransitionalData;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Worksheet.ExistingTransitionalData
{
   public class TransitionalDataPresenter : ITransitionalDataPresenter, IModalDialogPresenter
   {
      #region Private Fields

      /// <summary>
      /// Held by reference from SetupPresenter, so removals here change the list the caller passed
      /// in.
      /// </summary>
      private List<ITransitionalData> m_TransitionalData;
      private BindingSource m_TransitionalDataBindingSource;
      private TransitionalData.RowContextEnum m_Context;
      /// <summary>
      /// Button ids passed to the custom prompt. The prompt's result is compared with NoButton to
      /// detect the cancel choice.
      /// </summary>
      private const int YesButton = 200;
      private const int NoButton = 201;

      #endregion

      #region Public Properties

      public object View
      {
         get { return this.EditorView; }
      }

      public IRegionManager RegionManager { get; set; }

      public ICommand AcceptCommand { get; set; }

      public ICommand CancelCommand { get; set; }

      public ITransitionalDataDialog EditorView { get; set; }

      public ToolbarGridPresenter<ITransitionalData> ListPresenter { get; set; }

      public ICommand RemoveTransitionalDataCommand { get; private set; }

      #endregion

      #region Protected Property

      protected IUnityContainer UnityContainer { get; private set; }
      protected IMessageBoxService MessageBoxService { get; private set; }
      #endregion

      #region Constructor

      public TransitionalDataPresenter( ITransitionalDataDialog editorView,
                                      IUnityContainer unityContainer,
                                      IRegionManager regionManager,
                                      IMessageBoxService messageBoxService,
                                      ToolbarGridPresenter<ITransitionalData> listPresenter)
      {
         this.UnityContainer = unityContainer;
         this.RegionManager = regionManager;
         this.MessageBoxService = messageBoxService;
         this.ListPresenter = listPresenter;
         this.EditorView = editorView;

         // Needs UnityContainer assigned first. It must also run before SetupPresenter, because
         // BuildGrid attaches RemoveTransitionalDataCommand to the context menu.
         this.CreateCommands();

         this.EditorView.SetPresenter(this);

      }

      #endregion

      #region Create Delegate Commands

      private void CreateCommands()
      {
         var delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
         this.RemoveTransitionalDataCommand =
             delegateCommandFactory.CreateDelegateCommand<object>(this.RemoveTransitionalDataCommandHandler);
      }

      #endregion

      #region Command Handlers

      /// <summary>
      /// Acts only when exactly one grid row is selected. With zero rows it returns silently, with
      /// more than one it shows an alert, and with one it asks the user to choose Remove or Cancel.
      /// </summary>
      private void RemoveTransitionalDataCommandHandler(object obj)
      {
         if (this.ListPresenter.SelectedRows.Count == 0)
         {
            //No rows are selected, can't remove anything.
            return;
         }
         if (this.ListPresenter.SelectedRows.Count > 1)
         {
            //Only 1 row is allowed to be selected for deletion. Otherwise show a meaningful message.
            this.MessageBoxService.Alert(Resources.RemoveTransitionalDataCaption,
                                        Resources.UnableToRemoveMultipleTransitionalDataMessage);
            return;
         }

         //If user managed to get through previous checks, they have 1 row selected, prompt if sure, and delete.
         //Warn the user that they are about to delete a row and give them a chance to escape.
         var result = this.MessageBoxService.PromptCustom(new CustomDialogConfig
         {
             WindowTitle = Resources.RemoveTransitionalDataCaption,
             MainInstruction = Resources.RemoveTransitionalDataWorksheetQuestion,
             MessageText = Resources.RemoveTransitionalDataWorksheetDetailedMessage,   
             Buttons = new CustomDialogButton[]
             {
                 new CustomDialogButton(YesButton, "Remove"),
                 new CustomDialogButton(NoButton, "Cancel"),          
             },            
         });

         //If they have decided to cancel, exit without changes.
         if (result == NoButton)
         {
            return;
         }
         // Only the NoButton result stops here; any other value returned by the prompt goes on to
         // remove the row.
         this.ListPresenter.BeginDataUpdate();

         // The row is removed from the plain list rather than through the binding source, which is
         // why the change is bracketed by BeginDataUpdate and EndDataUpdate.
         this.m_TransitionalData.Remove(this.ListPresenter.SelectedRows[0]);

         //Refresh the grid.
         this.ListPresenter.EndDataUpdate();
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// The list is wrapped in a BindingSource with an empty data member, so the list itself is
      /// the bound data. The list must hold at least one item, because BuildGrid reads the first
      /// one.
      /// </summary>
      public void SetupPresenter(List<ITransitionalData> transitionalDataItems,
         TransitionalData.RowContextEnum context)
      {
         this.m_Context = context;
         this.m_TransitionalData = transitionalDataItems;

         this.m_TransitionalDataBindingSource = new BindingSource(this.m_TransitionalData, string.Empty);

         this.SetupView();
      }

      #endregion

      #region Setup and Display Methods

      private void SetupView()
      {
         var viewTitle = Resources.ViewTransitionalDataDialogTitle;
         // RowContextEnum.Full picks the declaration description; every other context picks the
         // declaration-item one.
         var viewDescription = this.m_Context == TransitionalData.RowContextEnum.Full
             ? Resources.
                                     ViewTransitionalDataDeclarationDialogDescription
             : Resources.
                                     ViewTransitionalDataDeclarationItemDialogDescription;

         this.EditorView.SetTitleAndDescription(viewTitle, viewDescription);

         this.BuildGrid();
      }

      private void BuildGrid()
      {
         // The first item decides the grid layout for all rows. For example, a WorksheetType of "
         // Import " trims and lowercases to "import" and gets the import builder; any other value
         // gets the export builder.
         var gridBuilderName =
            m_TransitionalData[0].WorksheetType.Trim().ToLower() == "import"
                     ? GridBuilderNames.ImportTransitionalDataItemGridBuilderName
            : GridBuilderNames.ExportTransitionalDataItemGridBuilderName;

         //Build the grid using the gridBuilderName, setting the view to the grid presenter's view.
         this.ListPresenter.BuildGrid(gridBuilderName);

         this.ListPresenter.AddContextMenuItem(Resources.TransitionalDataPresenterRemoveToolbarCaption,
                                    (Image)Resources.deleteImage,
                                    10f,
                                    this.RemoveTransitionalDataCommand,
                                    true);

         // Binding happens after the grid is built and the menu entry added, and only then is the
         // grid's view handed to the dialog.
         this.ListPresenter.DataSource = this.m_TransitionalDataBindingSource;
         this.EditorView.SetRowListView(this.ListPresenter.View as Control);

      }

      #endregion

      #region IDialogPresenter

      public object GetDialogOutput()
      {
         // Returns the same list given to SetupPresenter, minus any rows removed while the dialog
         // was open.
         return this.m_TransitionalData;
      }
      #endregion
   }
}
