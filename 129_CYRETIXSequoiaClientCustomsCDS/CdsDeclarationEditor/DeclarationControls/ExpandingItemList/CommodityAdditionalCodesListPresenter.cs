/*
 * Manages the grid of additional commodity codes for whichever declaration item is current in the
 * host's items binding source, and keeps that item's concatenated ExcessAdditionalCommodityCodes
 * text in step with the list. Setup must run first: it stores the host view object, subscribes to
 * the current item's PropertyChanged and the binding source's CurrentChanged, and builds the grid
 * against a child binding source. The Add, Delete, collapse and double-click commands act on the
 * current item's CommodityAdditionalCodes collection or on the expanding view. Each change to the
 * list is followed by a rebuild of the concatenated value. TearDown undoes the event subscriptions
 * made here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Windows.Forms;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList
{
    public class CommodityAdditionalCodesListPresenter : IExpandingItemListPresenter
    {
        #region Fields

        /// <summary>
        /// Shared grid presenter: SetupGrid configures it, and the delete handler reads its
        /// selected rows.
        /// </summary>
        private readonly IToolbarGridPresenter<CommodityAdditionalCodeViewObject> m_GridPresenter;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Set by Setup and null until then; every handler below reads the current item through it.
        /// </summary>
        private IHostImportExportItemsViewObject m_ViewObject;

        #endregion

        #region Public Properties

        public IExpandingItemListView View
        {
            get;
            private set;
        }

        #endregion

        #region Private Properties

        private ICommand GridDoubleClickCommand
        {
            get;
            set;
        }

        private ICommand AddCommand
        {
            get;
            set;
        }

        private ICommand DeleteCommand
        {
            get;
            set;
        }

        private ICommand CollapseViewCommand
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        public CommodityAdditionalCodesListPresenter(IExpandingItemListView view, IToolbarGridPresenter<CommodityAdditionalCodeViewObject> gridPresenter, IDelegateCommandFactory commandFactory, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
        {
            m_GridPresenter = gridPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            CreateCommands(commandFactory);

            View = view;
        }

        #endregion

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            GridDoubleClickCommand = commandFactory.CreateDelegateCommand<object>(GridDoubleClickCommandHandler);
            AddCommand = commandFactory.CreateDelegateCommand<object>(AddCommandHandler);
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            CollapseViewCommand = commandFactory.CreateDelegateCommand<object>(CollapseViewCommandHandler);
        }

        #endregion

        #region IExpandingItemListPresenter Members

        public void Setup(string gridBuilderName, IHostImportExportItemsViewObject viewObject, int expandedHeight)
        {
            m_ViewObject = viewObject;

            View.SetViewHeight(expandedHeight);

            // The current item can be null or of another type, for example when the list is empty;
            // the concatenated value and the subscription are then skipped.
            ICommodityCodeItemViewObject currentItem = m_ViewObject.ItemsBindingSource.Current as ICommodityCodeItemViewObject;
            if (currentItem != null)
            {
                RebuildConcatenatedAdditionalCommodityCodesValueForCurrentItem(currentItem);

                currentItem.PropertyChanged += OnItemViewObjectPropertyChanged;
            }

            // Later moves to another item are handled by OnDeclarationItemCurrentChanged, which
            // subscribes that item in turn.
            m_ViewObject.ItemsBindingSource.CurrentChanged += OnDeclarationItemCurrentChanged;
            SetupGrid(gridBuilderName, viewObject);

            View.SetBorder = true;
        }

        #endregion

        #region Private Methods

        private void SetupGrid(string gridBuilderName, IHostImportExportItemsViewObject viewObject)
        {
            m_GridPresenter.BuildGrid(gridBuilderName);
            // The child binding source uses the parent binding source and the member name
            // "CommodityAdditionalCodes", so the grid follows whichever item is current without
            // being rebound.
            m_GridPresenter.DataSource = new BindingSource(viewObject.ItemsBindingSource, "CommodityAdditionalCodes");

            m_GridPresenter.AddStaticToolbarItem(Properties.Resources.CommodityAdditionalCodesGridCaption, null, 0.00f, System.Drawing.Color.Black);
            // The numeric arguments set the order of the toolbar and menu entries (0, 10, 20, 30),
            // and the caption comes first.
            m_GridPresenter.AddContextMenuItem("Add", Properties.Resources.Add, 10.00f, AddCommand,false);
            m_GridPresenter.AddContextMenuItem("Delete", Properties.Resources.clear, 20.00f, DeleteCommand,false);
            m_GridPresenter.AddToolbarItemOnly(string.Empty, Properties.Resources.Collapse, 30.00f, CollapseViewCommand, DevExpress.XtraBars.BarItemLinkAlignment.Right);
            m_GridPresenter.DoubleClickCommand = GridDoubleClickCommand;
            // Pressing the down arrow runs the same add logic as the Add menu entry, including its
            // validation and limit checks.
            m_GridPresenter.DownArrowCommand = AddCommand;
            
            m_GridPresenter.RemoveExpandControl();
            View.SetHostedControl(m_GridPresenter.View);

        }

        /// <summary>
        /// Rebuilds for the current item rather than for the sender, and only when the property
        /// name matches exactly.
        /// </summary>
        private void OnItemViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ICommodityCodeItemViewObject currentItem = m_ViewObject.ItemsBindingSource.Current as ICommodityCodeItemViewObject;
            if (currentItem == null)
                return;

            if (e.PropertyName == "AdditionalCommodityCode")
            {
                RebuildConcatenatedAdditionalCommodityCodesValueForCurrentItem(currentItem);
            }
        }

        private void OnDeclarationItemCurrentChanged(object sender, System.EventArgs e)
        {
            ICommodityCodeItemViewObject currentItem = m_ViewObject.ItemsBindingSource.Current as ICommodityCodeItemViewObject;
            if (currentItem != null)
            {
                // Removing the handler before adding it means an item that becomes current again
                // is subscribed once, not once per visit.
                currentItem.PropertyChanged -= OnItemViewObjectPropertyChanged;
                currentItem.PropertyChanged += OnItemViewObjectPropertyChanged;
                RebuildConcatenatedAdditionalCommodityCodesValueForCurrentItem(currentItem);
            }

        }

        private void CollapseViewCommandHandler(object obj)
        {
            View.ToggleExpandCollapseView();

        }

        private void DeleteCommandHandler(object obj)
        {
            // Nothing is removed when the view fails validation.
            if (!View.Validate()) return;

            // Only the first selected row is deleted, even when more than one is selected.
            CommodityAdditionalCodeViewObject itemToDelete = m_GridPresenter.SelectedRows.FirstOrDefault() as CommodityAdditionalCodeViewObject;
            if (itemToDelete == null)
                return;

            ICommodityCodeItemViewObject currentItem = m_ViewObject.ItemsBindingSource.Current as ICommodityCodeItemViewObject;
            if (currentItem == null) 
                return;

            currentItem.CommodityAdditionalCodes.Remove(itemToDelete);
            RebuildConcatenatedAdditionalCommodityCodesValueForCurrentItem(currentItem);
            // Marks the host view object as changed so the removal is treated as an unsaved edit.
            m_ViewObject.IsDirty = true;
        }

        /// <summary>
        /// Joins the Code of every non-empty entry with commas and stores the result on the item.
        /// For example, entries "A1", an empty row and "B2" give "A1,B2". An empty collection sets
        /// the value to null, but a collection that holds only empty rows produces an empty string.
        /// </summary>
        private void RebuildConcatenatedAdditionalCommodityCodesValueForCurrentItem(ICommodityCodeItemViewObject currentItem)
        {
            IList<CommodityAdditionalCodeViewObject> ssafCollection = currentItem.CommodityAdditionalCodes.ToList();
            if (!ssafCollection.Any())
            {
                currentItem.ExcessAdditionalCommodityCodes = null;
                return;
            }
            currentItem.ExcessAdditionalCommodityCodes =
                string.Join(",",
                            ssafCollection.Where(x => !x.IsEmpty).Select(x => x.Code).ToList()).TrimEnd(new[] { ',' });
        }

        private void AddCommandHandler(object obj)
        {
            if (!View.Validate()) return;

            ICommodityCodeItemViewObject currentItem = m_ViewObject.ItemsBindingSource.Current as ICommodityCodeItemViewObject;
            if (currentItem == null)
                return;

            // The add is refused, with an alert, when the count equals 95.
            if(currentItem.CommodityAdditionalCodes.Count == 95)
            {
                m_MessageBoxService.Alert(Properties.Resources.CommodityAdditionalCodesCaption, Properties.Resources.CommodityAdditionalCodesExceededMessage, Properties.Resources.CommodityAdditionalCodesExceededExplanation);
                return;
            }
            // A new row is not added while the last row is still empty, so the list never gains
            // two trailing blank rows.
            var lastItem = currentItem.CommodityAdditionalCodes.LastOrDefault();
            if(lastItem !=null && lastItem.IsEmpty)
                return;

            // The domain entity comes from the provider and is wrapped in a new view object before
            // the view object is added, so the grid row is backed by an entity.
            ICdsCommodityAdditionalCode entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();

            var newAdditionalCommodityCodeViewObject = new CommodityAdditionalCodeViewObject();
            newAdditionalCommodityCodeViewObject.WrapEntity(entity);

            // The concatenated value is not rebuilt here; the new row is empty and would be left
            // out of the joined text anyway.
            currentItem.CommodityAdditionalCodes.Add(newAdditionalCommodityCodeViewObject);
        }

        private void GridDoubleClickCommandHandler(object obj)
        {
            View.ToggleExpandCollapseView();
        }

        #endregion

        #region IExpandingItemListPresenter Members

        /// <summary>
        /// The grid is closed even when Setup never ran. The event cleanup is reached only after
        /// Setup has stored a view object.
        /// </summary>
        public void TearDown()
        {
            if (m_GridPresenter != null) { m_GridPresenter.HostClosed(); }

            if (m_ViewObject == null)
                return;

            m_ViewObject.ItemsBindingSource.CurrentChanged -= OnDeclarationItemCurrentChanged;
            // Every item in the binding source is unsubscribed, because each item that was ever
            // current may still hold the handler.
            foreach (var item in m_ViewObject.ItemsBindingSource)
            {
                ICommodityCodeItemViewObject currentItem = item as ICommodityCodeItemViewObject;
                if(currentItem !=null)
                    currentItem.PropertyChanged -= OnItemViewObjectPropertyChanged;
            }
        }

        #endregion
    }
}
