/*
 * Shows and edits the additional procedure codes of the declaration item currently selected in a
 * host's items binding source, inside a collapsible toolbar grid. Setup stores the host view
 * object, binds the grid to the current item's AdditionalProcedureCodes list and subscribes to
 * current-item and property changes, and TearDown removes those subscriptions. Add, delete,
 * collapse, double-click and question-mark lookup reach their handlers through delegate commands
 * wired onto the grid. After changes to the list, the codes of non-empty entries are rejoined into
 * the item's ExcessAdditionalProcedureCodes text, so that value tracks the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Query;
using DevExpress.XtraBars;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList
{
    public class AdditionalProcedureCodesListPresenter : IExpandingItemListPresenter
    {
        private readonly IToolbarGridPresenter<ProcedureCodeViewObject> m_GridPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ILookupHandler m_LookupHandler;

        /// <summary>
        /// Set by Setup. The add, delete and lookup handlers dereference it, so Setup must run
        /// before the grid's commands can fire.
        /// </summary>
        private IHostImportExportItemsViewObject m_ViewObject;

        public IExpandingItemListView View { get; }

        private ICommand GridDoubleClickCommand { get; set; }

        private ICommand AddCommand { get; set; }

        private ICommand DeleteCommand { get; set; }

        private ICommand CollapseViewCommand { get; set; }

        private ICommand QuestionMarkPressedCommand { get; set; }

        public AdditionalProcedureCodesListPresenter(IExpandingItemListView view,
            IToolbarGridPresenter<ProcedureCodeViewObject> gridPresenter,
            IDelegateCommandFactory commandFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IMessageBoxService messageBoxService,
            ILookupHandler lookupHandler)
        {
            m_GridPresenter = gridPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
            View = view;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            GridDoubleClickCommand = commandFactory.CreateDelegateCommand<object>(GridDoubleClickCommandHandler);
            AddCommand = commandFactory.CreateDelegateCommand<object>(AddCommandHandler);
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            CollapseViewCommand = commandFactory.CreateDelegateCommand<object>(CollapseViewCommandHandler);
            QuestionMarkPressedCommand =
                commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(QuestionMarkPressedCommandHandler);
        }

        public void Setup(string gridBuilderName, IHostImportExportItemsViewObject viewObject, int expandedHeight)
        {
            m_ViewObject = viewObject;
            View.SetViewHeight(expandedHeight);

            // The item that is already current is rebuilt and subscribed here, because
            // CurrentChanged only fires on later moves and would never reach the first item.
            if (m_ViewObject.ItemsBindingSource.Current is IProcedureCodeItemViewObject currentItem)
            {
                RebuildConcatenatedAdditionalProcedureCodesValueForCurrentItem(currentItem);
                currentItem.PropertyChanged += OnItemViewObjectPropertyChanged;
            }

            m_ViewObject.ItemsBindingSource.CurrentChanged += OnDeclarationItemCurrentChanged;

            SetupGrid(gridBuilderName, viewObject);
            View.SetBorder = true;
        }

        private void QuestionMarkPressedCommandHandler(GridQuestionMarkArgs args)
        {
            // Only the Code column gets a lookup; a question mark in any other column does
            // nothing.
            if (string.IsNullOrEmpty(args.BoundPropertyName) || !args.BoundPropertyName.Equals("Code")) return;

            var vo = m_GridPresenter.SelectedRows.FirstOrDefault();
            if (vo == null) return;

            var viewObject = m_ViewObject.ItemsBindingSource.Current as IProcedureCodeItemViewObject;
            if (viewObject == null) return;

            // With no CPC code the lookup is unfiltered. Otherwise the query limits additional
            // codes to that procedure code. Single quotes in the CPC code are doubled so the value
            // stays inside its quoted literal. The doubled braces leave literal {0} placeholders
            // in the query text, matched against Code or Description.
            if (string.IsNullOrEmpty(viewObject.CpcCode))
            {
                m_LookupHandler.HandleLookup<ICdsProcedureAdditionalCodeLookup>(args.EnteredText, vo, "Code", "Code",
                    null, null);
            }
            else
            {
                m_LookupHandler.HandleLookupWithCustomQuery<ICdsProcedureAdditionalCodeLookup>(
                    args.EnteredText, vo, "Code", "Code",
                    new SequoiaQuery($"ProcedureCode = '{viewObject.CpcCode.Replace("'", "''")}' AND (Code Like '%{{0}}%' OR Description Like '%{{0}}%')"),
                    null, null);
            }

            // The view is validated after the lookup has written into the selected row.
            View.Validate();
        }

        private void SetupGrid(string gridBuilderName, IHostImportExportItemsViewObject viewObject)
        {
            m_GridPresenter.BuildGrid(gridBuilderName);
            // A BindingSource chained to the items binding source, with data member
            // AdditionalProcedureCodes, shows the list of whichever item is current and follows
            // the parent's position when it moves.
            m_GridPresenter.DataSource = new BindingSource(viewObject.ItemsBindingSource, "AdditionalProcedureCodes");

            m_GridPresenter.AddStaticToolbarItem(Resources.CpcProcedureCodesGridCaption, null, 0, Color.Black);
            m_GridPresenter.AddContextMenuItem("Add", Resources.Add, 10, AddCommand);
            m_GridPresenter.AddContextMenuItem("Delete", Resources.clear, 20, DeleteCommand);
            m_GridPresenter.AddToolbarItemOnly(string.Empty, Resources.Collapse, 30, CollapseViewCommand, BarItemLinkAlignment.Right);
            m_GridPresenter.DoubleClickCommand = GridDoubleClickCommand;
            // Pressing the down arrow in the grid runs the same handler as the Add menu item.
            m_GridPresenter.DownArrowCommand = AddCommand;
            m_GridPresenter.HandleQuestionMarkPressedCommand = QuestionMarkPressedCommand;
            m_GridPresenter.RemoveExpandControl();

            View.SetHostedControl(m_GridPresenter.View);
        }

        private void OnItemViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender is ignored and the current item is used. Its concatenated text is rebuilt
            // only when ProcedureAdditionalCode changes.
            if (!(m_ViewObject.ItemsBindingSource.Current is IProcedureCodeItemViewObject currentItem)) return;

            if (e.PropertyName == "ProcedureAdditionalCode")
                RebuildConcatenatedAdditionalProcedureCodesValueForCurrentItem(currentItem);
        }

        private void OnDeclarationItemCurrentChanged(object sender, EventArgs e)
        {
            if (m_ViewObject.ItemsBindingSource.Current is IProcedureCodeItemViewObject currentItem)
            {
                // Removing before adding keeps a single subscription when an item becomes current
                // again, so one change does not trigger several rebuilds. Subscriptions on items
                // that were current earlier stay in place until TearDown.
                currentItem.PropertyChanged -= OnItemViewObjectPropertyChanged;
                currentItem.PropertyChanged += OnItemViewObjectPropertyChanged;
                RebuildConcatenatedAdditionalProcedureCodesValueForCurrentItem(currentItem);
            }
        }

        private void CollapseViewCommandHandler(object obj)
        {
            View.ToggleExpandCollapseView();
        }

        private void DeleteCommandHandler(object obj)
        {
            // Nothing is deleted while the view fails validation.
            if (!View.Validate()) return;

            var vo = m_GridPresenter.SelectedRows.FirstOrDefault();
            if (vo == null) return;

            var viewObject = m_ViewObject.ItemsBindingSource.Current as IProcedureCodeItemViewObject;
            if (viewObject == null) return;

            // Only the first selected row is removed. The concatenated text is then rebuilt and
            // the host is marked dirty.
            viewObject.AdditionalProcedureCodes.Remove(vo);
            RebuildConcatenatedAdditionalProcedureCodesValueForCurrentItem(viewObject);
            m_ViewObject.IsDirty = true;
        }

        /// <summary>
        /// The list is copied with ToList before it is read. For example, entries A00, B01 and a
        /// blank new row give "A00,B01". An entry that is not flagged empty but has an empty code
        /// at the end would leave "A00,", which TrimEnd cuts back to "A00". An empty list sets
        /// null, while a list holding only empty entries gives an empty string.
        /// </summary>
        private void RebuildConcatenatedAdditionalProcedureCodesValueForCurrentItem(IProcedureCodeItemViewObject currentItem)
        {
            var additionalProcedureCodes = currentItem.AdditionalProcedureCodes.ToList();

            if (!additionalProcedureCodes.Any())
            {
                currentItem.ExcessAdditionalProcedureCodes = null;
                return;
            }

            currentItem.ExcessAdditionalProcedureCodes = string.Join(",",
                additionalProcedureCodes.Where(x => x.IsEmpty == false).Select(x => x.Code).ToList()).TrimEnd(',');
        }

        private void AddCommandHandler(object obj)
        {
            if (!View.Validate()) return;

            var viewObject = m_ViewObject.ItemsBindingSource.Current as IProcedureCodeItemViewObject;
            if (viewObject == null) return;

            // When the list holds 94 entries, an alert is shown and nothing is added.
            if (viewObject.AdditionalProcedureCodes.Count == 94)
            {
                m_MessageBoxService.Alert(Resources.CpcProcedureCodesCaption, Resources.CpcProcedureCodesExceededMessage,
                    Resources.CpcProcedureCodesExceededExplanation);
                return;
            }

            var lastAdditionalCode = viewObject.AdditionalProcedureCodes.LastOrDefault();

            // A blank row is appended only when the last entry is not itself empty. Repeated Add
            // or down-arrow presses therefore leave at most one trailing blank entry.
            if (lastAdditionalCode != null && lastAdditionalCode.IsEmpty) return;

            // The new domain entity is wrapped in a view object and appended to the current item's
            // list, which the grid is bound to.
            var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
            var newViewObject = new ProcedureCodeViewObject();
            newViewObject.WrapEntity(newEntity);

            viewObject.AdditionalProcedureCodes.Add(newViewObject);
        }

        private void GridDoubleClickCommandHandler(object obj)
        {
            View.ToggleExpandCollapseView();
        }

        /// <summary>
        /// The grid is always told its host closed. If Setup ran, CurrentChanged is unhooked and
        /// PropertyChanged is removed from every item still in the binding source, which covers the
        /// items subscribed while they were current.
        /// </summary>
        public void TearDown()
        {
            m_GridPresenter?.HostClosed();

            if (m_ViewObject == null) return;

            m_ViewObject.ItemsBindingSource.CurrentChanged -= OnDeclarationItemCurrentChanged;
            foreach (var x in m_ViewObject.ItemsBindingSource)
            {
                if (x is IProcedureCodeItemViewObject viewObject)
                    viewObject.PropertyChanged -= OnItemViewObjectPropertyChanged;
            }
        }
    }
}
