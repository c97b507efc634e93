/*
 * Prepares a declaration item editor for one declaration type by choosing its commodity-code
 * validation, predictive text, child grids and drop-down lists. SetupView stores the type, takes
 * the import or export branch, and then a per-type method picks which grids and lists the editor
 * gets. Each grid setup resolves a toolbar grid presenter and a grid builder from the Unity
 * container and registers lookup columns filled from the persistence controller. It then binds the
 * grid to a child BindingSource of the presenter's item BindingSource and hands the grid's control
 * to the view. The stored DeclarationType is shared state that the lookup and item-grid methods
 * read, so SetupView must run before them.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Unity;
using RdbQuery = FensaFen.Persistence.Rdb.RdbQuery;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    /// <summary>
    /// Builds and wires the sub-grids and lists of a declaration item view. Its protected virtual
    /// per-type methods let a subclass change what each declaration type gets.
    /// </summary>
    public class DeclarationItemViewEditorSetup : IDeclarationItemViewEditorSetup
    {
        /// <summary>
        /// The container given here is used for every presenter and grid-builder lookup that
        /// follows. Nothing is resolved in the constructor itself.
        /// </summary>
        public DeclarationItemViewEditorSetup(IUnityContainer unityContainer)
        {
            Container = unityContainer;
            
            // Starts empty. Callers add behaviours after construction, and SetupView runs them in
            // list order once all controls are set up.
            HideControlsBehaviours = new List<IItemVisibilityControllerBehaviour>();
        }

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Exposed as a mutable list so that outside code can register extra hiding rules. The
        /// setter is private, so the list object itself is never replaced.
        /// </summary>
        public IList<IItemVisibilityControllerBehaviour> HideControlsBehaviours { get; private set; }

        /// <summary>
        /// Set by SetupView on each call and read later by CreateItemListPresenter, SetupCpc,
        /// SetupDocumentCodeColumn and SetupAiStatementCodeColumn. Those methods depend on it
        /// having been assigned first.
        /// </summary>
        protected DeclarationType DeclarationType { get; set; }

        #region IDeclarationItemViewEditorSetup Members

        /// <summary>
        /// The entry point for configuring the editor. It does nothing unless the presenter's view
        /// is a DeclarationItemView, and otherwise configures the view and presenter in place for
        /// the given declaration type.
        /// </summary>
        public void SetupView(DeclarationItemPresenter presenter, DeclarationType declarationType)
        {
            // A safe cast: any other view type gives null, and the method then returns without
            // touching the presenter or the stored type.
            var view = presenter.View as DeclarationItemView;

            if (view == null)
            {
                return;
            }

            // Must be assigned before either branch, because the item-grid and lookup helpers
            // called below read this property instead of taking the type as an argument.
            DeclarationType = declarationType;

            // Any type whose IsImport is false takes the export path, even if it matches none of
            // the export types checked there.
            if (declarationType.IsImport)
            {
                SetupImportControls(view, declarationType, presenter);
            }
            else
            {
                SetupExportControls(view, declarationType, presenter);
            }

            // Runs last, so each behaviour sees every grid and list already in place when it hides
            // controls that this type does not need.
            foreach (var itemVisibilityControllerBehaviour in HideControlsBehaviours)
            {
                itemVisibilityControllerBehaviour.HideRedundantControls(view, declarationType);
            }
        }

        #endregion

        #region Setup

        /// <summary>
        /// Builds the main item grid and binds it directly to the presenter's item BindingSource.
        /// The child grids bind to properties of that source's current item.
        /// </summary>
        protected void SetupItemList(DeclarationItemPresenter presenter, bool isImport)
        {
            // The presenter is created and configured first, because the DataSource assignment and
            // the view hand-off below read presenter.ItemListPresenter.
            CreateItemListPresenter(presenter, isImport);

            ((IGridPresenter)presenter.ItemListPresenter).DataSource = presenter.ItemsBindingSource;

            // The grid presenter's View is cast to a WinForms Control. If it is not a Control, the
            // view receives null.
            presenter.View.SetItemListView(((IGridPresenter<DeclarationItem>)presenter.ItemListPresenter).View as Control);
        }

        /// <summary>
        /// Import setup applies settings shared by every import type, builds the item grid, then
        /// adds the per-type grids. An import type that matches none of the checks gets only the
        /// item grid, CPC text and preference text.
        /// </summary>
        private void SetupImportControls(DeclarationItemView viewToManage, DeclarationType declarationType, DeclarationItemPresenter presenter)
        {
            // Import commodity codes must be exactly ten digits or the literal "DEL". For example,
            // "0101210000" passes, while "01012100" (eight digits) fails.
            viewToManage.SetCommodityCodeControlRegularExpression(@"^[0-9]{10}$|^DEL$");

            // Import items get predictive text for both CPC and preference codes. The export path
            // sets up only CPC.
            presenter.SetupCpcCodePredictiveText();
            presenter.SetupPreferenceCodePredictiveText();

            // For imports the item grid is built here, once for every import type, before the
            // branch. The export branch builds it inside each per-type method instead.
            SetupItemList(presenter, true);

            // Each reference type row is fetched through the declaration type's own
            // PersistenceManager and compared with ==. ISD, FSD and EID share one setup method
            // below.
            if (declarationType == DeclarationTypeDataRow.IFD(declarationType.PersistenceManager))
            {
                SetupForIfdDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.ISD(declarationType.PersistenceManager) ||
                     declarationType == DeclarationTypeDataRow.FSD(declarationType.PersistenceManager) ||
                     declarationType == DeclarationTypeDataRow.EID(declarationType.PersistenceManager))
            {
                SetupForIsdDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.IFW(declarationType.PersistenceManager))
            {
                SetupForIfwDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.ISW(declarationType.PersistenceManager))
            {
                SetupForIswDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.SFD(declarationType.PersistenceManager))
            {
                SetupForSfdDeclaration(viewToManage, presenter);
            }
        }

        /// <summary>
        /// Export setup mirrors the import branch, but it builds the item grid only inside the
        /// per-type methods. An export type other than EFD, ESD, ELP or ESP gets only the regex and
        /// CPC predictive text.
        /// </summary>
        private void SetupExportControls(DeclarationItemView viewToManage, DeclarationType declarationType, DeclarationItemPresenter presenter)
        {
            // Export commodity codes are eight digits or "DEL". For example, "01012100" passes
            // here, while the ten-digit import form fails.
            viewToManage.SetCommodityCodeControlRegularExpression(@"^[0-9]{8}$|^DEL$");

            presenter.SetupCpcCodePredictiveText();

            // The first matching type wins. The remaining checks are skipped once a branch is
            // taken.
            if (declarationType == DeclarationTypeDataRow.EFD(declarationType.PersistenceManager))
            {
                SetupForEfdDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.ESD(declarationType.PersistenceManager))
            {
                SetupForEsdDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.ELP(declarationType.PersistenceManager))
            {
                SetupForElpDeclaration(viewToManage, presenter);
            }
            else if (declarationType == DeclarationTypeDataRow.ESP(declarationType.PersistenceManager))
            {
                SetupForEspDeclaration(viewToManage, presenter);
            }
        }

        /// <summary>
        /// EFD exports get the full set: the item grid, export-variant AI statement, document and
        /// tax line grids, previous documents, containers, packages and a method-of-payment list.
        /// </summary>
        protected virtual void SetupForEfdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPreviousDocumentList(presenter);
            PopulateMethodOfPaymentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, false);
        }

        /// <summary>
        /// ESD builds the standard export item grid and then creates a supplementary item-list
        /// presenter. The second presenter replaces the first in presenter.ItemListPresenter and is
        /// rebound and handed to the view.
        /// </summary>
        protected virtual void SetupForEsdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            // Overwrites presenter.ItemListPresenter. The DataSource and SetItemListView calls
            // that follow therefore apply to the supplementary grid.
            CreateSupplementaryDeclarationItemListPresenter(presenter);

            ((IGridPresenter)presenter.ItemListPresenter).DataSource = presenter.ItemsBindingSource;

            // Passes the supplementary grid's control to the view. This follows the earlier
            // hand-off made inside SetupItemList.
            viewToManage.SetItemListView(((IGridPresenter<DeclarationItem>)presenter.ItemListPresenter).View as Control);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPreviousDocumentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, false);
        }

        /// <summary>
        /// ELP uses the export item grid and has no tax line grid. CreateItemListPresenter gives
        /// ELP and ESP a shared grid definition.
        /// </summary>
        protected virtual void SetupForElpDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPreviousDocumentList(presenter);
            PopulateMethodOfPaymentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
        }

        /// <summary>
        /// ESP gets the same grids as ELP. ApplyListBuilder receives the method-of-payment builder
        /// twice here.
        /// </summary>
        protected virtual void SetupForEspDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPreviousDocumentList(presenter);
            PopulateMethodOfPaymentList(presenter);
            PopulateMethodOfPaymentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
        }

        /// <summary>
        /// IFD imports get the import-variant AI statement, document and tax line grids, plus
        /// valuation method and valuation adjustment lists. The item grid was already built by
        /// SetupImportControls.
        /// </summary>
        protected virtual void SetupForIfdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPreviousDocumentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        /// <summary>
        /// Used for ISD, FSD and EID alike. Its steps are the same as the IFD setup.
        /// </summary>
        protected virtual void SetupForIsdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPreviousDocumentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        protected virtual void SetupForIswDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPreviousDocumentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        protected virtual void SetupForIfwDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPreviousDocumentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        /// <summary>
        /// SFD gets no tax line grid and no valuation adjustment list, only the valuation method
        /// list. Its item grid comes from the simplified-declaration definition chosen in
        /// CreateItemListPresenter.
        /// </summary>
        protected virtual void SetupForSfdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPreviousDocumentList(presenter);
            SetupContainerList(presenter);
            SetupPackagesList(presenter);
            PopulateValuationMethodList(presenter);
        }

        /// <summary>
        /// useImportGrid selects both the grid definition and the tax-type lookup query. It also
        /// decides whether the extra standard-taxlines menu item is added.
        /// </summary>
        protected void SetupTaxlinesList(DeclarationItemPresenter presenter, bool useImportGrid)
        {
            CreateTaxlineListPresenter(presenter, useImportGrid);

            // A BindingSource with the item source as DataSource and a property path as DataMember
            // shows the Taxlines list of whichever item is current. It follows the selection in
            // the item grid automatically.
            var bindingSource = new BindingSource(presenter.ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.Taxlines.PropertyPath);
            ((IGridPresenter)presenter.TaxlineListPresenter).DataSource = bindingSource;

            // The cast to IGridPresenter<Taxline> is needed because TaxlineListPresenter is typed
            // as a toolbar presenter, and View is reached through the grid interface.
            presenter.View.SetTaxLinesView(((IGridPresenter<Taxline>)presenter.TaxlineListPresenter).View as Control);
        }

        /// <summary>
        /// Same create, bind and hand-off pattern as the tax lines, for the current item's Packages
        /// collection. There is no import/export variant.
        /// </summary>
        protected void SetupPackagesList(DeclarationItemPresenter presenter)
        {
            CreatePackageListPresenter(presenter);

            var bindingSource = new BindingSource(presenter.ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.Packages.PropertyPath);
            ((IGridPresenter)presenter.PackageListPresenter).DataSource = bindingSource;

            presenter.View.SetPackagesView(((IGridPresenter<Package>)presenter.PackageListPresenter).View as Control);
        }

        /// <summary>
        /// Binds the container grid to the current item's Containers collection. The grid
        /// definition is the same for imports and exports.
        /// </summary>
        protected void SetupContainerList(DeclarationItemPresenter presenter)
        {
            CreateContainerListPresenter(presenter);

            var bindingSource = new BindingSource(presenter.ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.Containers.PropertyPath);
            ((IGridPresenter)presenter.ContainerListPresenter).DataSource = bindingSource;

            presenter.View.SetContainersView(((IGridPresenter<Container>)presenter.ContainerListPresenter).View as Control);
        }

        /// <summary>
        /// Binds the previous-documents grid to the current item's PreviousDocuments. It uses one
        /// grid definition for all declaration types.
        /// </summary>
        protected void SetupPreviousDocumentList(DeclarationItemPresenter presenter)
        {
            CreatePreviousDocumentListPresenter(presenter);

            var bindingSource = new BindingSource(presenter.ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.PreviousDocuments.PropertyPath);
            ((IGridPresenter)presenter.PreviousDocumentListPresenter).DataSource = bindingSource;

            presenter.View.SetPreviousDocumentsView(((IGridPresenter<PreviousDocument>)presenter.PreviousDocumentListPresenter).View as Control);
        }

        /// <summary>
        /// isImport picks the document grid definition, but the document-code lookup query depends
        /// on the stored DeclarationType, not on this flag.
        /// </summary>
        protected void SetupProducedDocumentList(DeclarationItemPresenter presenter, bool isImport)
        {
            CreateDocumentListPresenter(presenter, isImport);

            var bindingSource = new BindingSource(presenter.ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.Documents.PropertyPath);
            ((IGridPresenter)presenter.DocumentListPresenter).DataSource = bindingSource;

            presenter.View.SetProducedDocumentsView(((IGridPresenter<Document>)presenter.DocumentListPresenter).View as Control);
        }

        /// <summary>
        /// Builds the AI statement grid and binds it to the current item's AIStatements. The
        /// control then goes to the view's additional-information slot.
        /// </summary>
        protected void SetupAiStatementList(DeclarationItemPresenter presenter, bool isImport)
        {
            CreateAiStatementListPresenter(presenter, isImport);

            var bindingSource = new BindingSource(presenter.ItemsBindingSource, EntityPropertyDescriptors.DeclarationItem.AIStatements.PropertyPath);
            ((IGridPresenter)presenter.AiStatementListPresenter).DataSource = bindingSource;

            // As with the other grids, a View that is not a WinForms Control reaches the view as
            // null.
            var control = ((IGridPresenter<AIStatement>)presenter.AiStatementListPresenter).View as Control;
            presenter.View.SetAdditionalInformationView(control);
        }

        #endregion

        #region Create Presenters

        /// <summary>
        /// The presenter is resolved by type, and the grid builder by a named registration that
        /// depends on import or export. The document-code lookup is added to the builder before
        /// BuildGrid receives it.
        /// </summary>
        protected void CreateDocumentListPresenter(DeclarationItemPresenter presenter, bool isImport)
        {
            presenter.DocumentListPresenter = Container.Resolve<IToolbarGridPresenter<Document>>();

            // The two names select different registered grid builders, so import and export item
            // documents can have different column layouts.
            var uri = isImport ? "grid://importItemDocumentsList" : "grid://exportItemDocumentsList";
            var gridBuilder = Container.Resolve<IGridBuilder>(uri);

            // The builder is passed through an as-cast. A builder that does not implement
            // ILookupEditColumnSettingsProvider arrives as null, and the lookup setup is skipped.
            SetupDocumentCodeColumn(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);

            ((IGridPresenter)presenter.DocumentListPresenter).BuildGrid(gridBuilder);

            // The context menu gets New at 0, Delete at 10 and Add-from-party at 20. Pressing the
            // down arrow in the grid runs the same command as New.
            presenter.DocumentListPresenter.AddStaticToolbarItem(Resources.DocumentsGridCaption);
            ((IGridPresenter)presenter.DocumentListPresenter).AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0, presenter.AddProducedDocumentCommand);
            ((IGridPresenter)presenter.DocumentListPresenter).AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10, presenter.DeleteProducedDocumentCommand);

            ((IGridPresenter)presenter.DocumentListPresenter).AddContextMenuItem(Resources.AddFromPartyContextMenuCaption, Resources.declarationAddInfoImage, 20,
                                                                                 presenter.AddProducedDocumentFromClientCommand);

            ((IGridPresenter)presenter.DocumentListPresenter).DownArrowCommand = presenter.AddProducedDocumentCommand;
        }

        /// <summary>
        /// Adds a "DocumentCode" lookup column to the builder. It returns early, without querying,
        /// when the builder does not support lookup settings.
        /// </summary>
        private void SetupDocumentCodeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            if (gridBuilder == null)
            {
                return;
            }

            // The cast requires DeclarationType to be a DeclarationTypeDataRow and to have been
            // set by SetupView. Its IsImport flag picks the item-level import or export code
            // query.
            var documentCodes = persistenceController.FetchEntities<DocumentCode>(
                ((DeclarationTypeDataRow)DeclarationType).IsImport
                    ? RdbLibrary.DocumentQueries.ImportItemLevelDocumentCodeLookupQuery()
                    : RdbLibrary.DocumentQueries.ExportItemLevelDocumentCodeLookupQuery());

            // The code column is 60 wide and sorted ascending. The description column below is 300
            // wide, with no explicit sort.
            var columnCode = new LookUpColumnInfo(EntityPropertyDescriptors.DocumentCode.Code.Name, string.Empty, 60, FormatType.None, string.Empty, true,
                                                  HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending);
            var columnName = new LookUpColumnInfo(EntityPropertyDescriptors.DocumentCode.Description_.Name, string.Empty, 300);

            // AllowNullInput with an empty NullText lets the user clear the cell, which then shows
            // blank. ImmediatePopup opens the list as soon as typing starts.
            gridBuilder.AddLookupEditColumnSetting("DocumentCode", new GridLookupEditColumnSettings
            {
                AllowNullInput = true,
                NullText = string.Empty,
                DataSource = documentCodes,
                ImmediatePopup = true,
                ColumnInfos = new[]
                {
                    columnCode,
                    columnName
                }
            });
        }

        /// <summary>
        /// Builds the container grid from a name string passed straight to BuildGrid, so no lookup
        /// columns are registered for it.
        /// </summary>
        protected void CreateContainerListPresenter(DeclarationItemPresenter presenter)
        {
            presenter.ContainerListPresenter = Container.Resolve<IToolbarGridPresenter<Container>>();
            ((IGridPresenter)presenter.ContainerListPresenter).BuildGrid("grid://containerList");

            presenter.ContainerListPresenter.AddStaticToolbarItem(Resources.ContainersGridCaption);
            ((IGridPresenter)presenter.ContainerListPresenter).AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0,
                                                                                  presenter.AddContainerCommand);
            ((IGridPresenter)presenter.ContainerListPresenter).AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10,
                                                                                  presenter.DeleteContainerCommand);
            ((IGridPresenter)presenter.ContainerListPresenter).DownArrowCommand = presenter.AddContainerCommand;
        }

        /// <summary>
        /// Builds the package grid the same way as containers: a fixed grid name, New/Delete menu
        /// items and down-arrow-to-add.
        /// </summary>
        protected void CreatePackageListPresenter(DeclarationItemPresenter presenter)
        {
            presenter.PackageListPresenter = Container.Resolve<IToolbarGridPresenter<Package>>();
            ((IGridPresenter)presenter.PackageListPresenter).BuildGrid("grid://packagesList");

            presenter.PackageListPresenter.AddStaticToolbarItem(Resources.PackagesGridCaption);
            ((IGridPresenter)presenter.PackageListPresenter).AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0,
                                                                                presenter.AddPackageCommand);
            ((IGridPresenter)presenter.PackageListPresenter).AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10,
                                                                                presenter.DeletePackageCommand);
            ((IGridPresenter)presenter.PackageListPresenter).DownArrowCommand = presenter.AddPackageCommand;
        }

        /// <summary>
        /// Builds the previous-documents grid from a fixed name, adds New and Delete, and maps the
        /// down arrow to the add command.
        /// </summary>
        protected void CreatePreviousDocumentListPresenter(DeclarationItemPresenter presenter)
        {
            presenter.PreviousDocumentListPresenter = Container.Resolve<IToolbarGridPresenter<PreviousDocument>>();
            ((IGridPresenter)presenter.PreviousDocumentListPresenter).BuildGrid("grid://previousDocumentsList");

            presenter.PreviousDocumentListPresenter.AddStaticToolbarItem(Resources.PreviousDocumentsGridCaption);
            ((IGridPresenter)presenter.PreviousDocumentListPresenter).AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0,
                                                                                         presenter.AddPreviousDocumentCommand);
            ((IGridPresenter)presenter.PreviousDocumentListPresenter).AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage,
                                                                                         10,
                                                                                         presenter.DeletePreviousDocumentCommand);
            ((IGridPresenter)presenter.PreviousDocumentListPresenter).DownArrowCommand = presenter.AddPreviousDocumentCommand;
        }

        /// <summary>
        /// Unlike the document grid, the tax-type lookup here follows the useImportGrid argument
        /// rather than the stored DeclarationType.
        /// </summary>
        protected void CreateTaxlineListPresenter(DeclarationItemPresenter presenter, bool useImportGrid)
        {
            presenter.TaxlineListPresenter = Container.Resolve<IToolbarGridPresenter<Taxline>>();
            // The same flag selects between the import and export tax line grid registrations.
            var gridBuilder = Container.Resolve<IGridBuilder>(useImportGrid ? "grid://importTaxlinesList" : "grid://exportTaxlinesList");

            // Registered before BuildGrid so the builder already holds the TaxTypeCode lookup
            // settings when the grid is built.
            SetupTaxTypeColumn(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController, useImportGrid);

            ((IGridPresenter)presenter.TaxlineListPresenter).BuildGrid(gridBuilder);

            presenter.TaxlineListPresenter.AddStaticToolbarItem(Resources.TaxLinesGridCaption);
            ((IGridPresenter)presenter.TaxlineListPresenter).AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0,
                                                                                presenter.AddTaxlineCommand);
            ((IGridPresenter)presenter.TaxlineListPresenter).AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10,
                                                                                presenter.DeleteTaxlineCommand);

            ((IGridPresenter)presenter.TaxlineListPresenter).DownArrowCommand = presenter.AddTaxlineCommand;

            // Only import tax line grids get the multi-tax-line menu item. It is placed at 20,
            // after New (0) and Delete (10).
            if (useImportGrid)
            {
                ((IGridPresenter)presenter.TaxlineListPresenter).AddContextMenuItem(Resources.AddStandardTaxlinesMenuCaption, Resources.addMultiTaxLines, 20,
                                                                                    presenter.AddTaxLinesCommand);
            }
        }

        /// <summary>
        /// Fetches import or export tax types, according to isImport, and registers them as a
        /// two-column "TaxTypeCode" lookup. It does nothing when the builder is null.
        /// </summary>
        private void SetupTaxTypeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController, bool isImport)
        {
            if (gridBuilder == null)
            {
                return;
            }

            // The query runs each time a tax line grid is created, so the list reflects the data
            // at setup time.
            var taxTypes = persistenceController.FetchEntities<TaxType>(isImport
                ? RdbLibrary.TaxTypeQueries.ImportTaxTypeLookupQuery()
                : RdbLibrary.TaxTypeQueries.ExportTaxTypeLookupQuery());
            var columnTaxTypeCode = new LookUpColumnInfo(EntityPropertyDescriptors.TaxType.Code.Name, string.Empty, 60, FormatType.None, string.Empty, true,
                                                         HorzAlignment.Default,
                                                         DevExpress.Data.ColumnSortOrder.Ascending);
            var columnName = new LookUpColumnInfo(EntityPropertyDescriptors.TaxType.Description_.Name, string.Empty, 300);

            gridBuilder.AddLookupEditColumnSetting("TaxTypeCode", new GridLookupEditColumnSettings
            {
                AllowNullInput = true,
                NullText = string.Empty,
                DataSource = taxTypes,
                ImmediatePopup = true,
                ColumnInfos = new[]
                {
                    columnTaxTypeCode,
                    columnName
                }
            });
        }

        /// <summary>
        /// Configures the AI statement presenter in a local variable and assigns it to the
        /// presenter only at the end. Its menu items use positions 10, 20 and 30, not 0, 10 and 20.
        /// </summary>
        protected void CreateAiStatementListPresenter(DeclarationItemPresenter presenter, bool isImport)
        {
            var aiStatementListPresenter = Container.Resolve<IToolbarGridPresenter<AIStatement>>();

            // The import and export registration names differ in form. Both must match grid
            // builders registered under exactly these names.
            var uri = isImport ? "grid://aiStatementCodeImportItemList" : "grid://exportItemAiStatementsList";

            var gridBuilder = Container.Resolve<IGridBuilder>(uri);
            SetupAiStatementCodeColumn(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            ((IGridPresenter)aiStatementListPresenter).BuildGrid(gridBuilder);

            aiStatementListPresenter.AddStaticToolbarItem(Resources.AiStatementGridCaption);
            ((IGridPresenter)aiStatementListPresenter).AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 10, presenter.AddAiStatementCommand);
            ((IGridPresenter)aiStatementListPresenter).AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 20,
                                                    presenter.DeleteAiStatementCommand);
            ((IGridPresenter)aiStatementListPresenter).AddContextMenuItem(Resources.AddFromPartyContextMenuCaption, Resources.declarationAddInfoImage, 30,
                                                                                     presenter.AddAiStatementFromClientCommand);

            ((IGridPresenter)aiStatementListPresenter).DownArrowCommand = presenter.AddAiStatementCommand;
            // Until this assignment, presenter.AiStatementListPresenter still holds whatever it
            // held before. SetupAiStatementList reads it only after this method returns.
            presenter.AiStatementListPresenter = aiStatementListPresenter;
        }

        /// <summary>
        /// Registers the "AiStatementCode" lookup. Like the document-code column, it chooses its
        /// query from the stored DeclarationType, which SetupView must already have set.
        /// </summary>
        private void SetupAiStatementCodeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            if (gridBuilder == null)
            {
                return;
            }

            // Picks the item-level import or export AI statement code query from the stored
            // DeclarationType's IsImport flag.
            var aiStatementCodes = persistenceController.FetchEntities<AIStatementCode>(
                ((DeclarationTypeDataRow)DeclarationType).IsImport
                    ? RdbLibrary.AiStatementCodeQueries.ImportItemLevelAiStatementCodeLookupQuery()
                    : RdbLibrary.AiStatementCodeQueries.ExportItemLevelAiStatementCodeLookupQuery());

            // The code column is 80 wide, wider than the 60 used for document and tax-type codes,
            // and is sorted ascending.
            var columnCode = new LookUpColumnInfo(EntityPropertyDescriptors.AIStatementCode.Code.Name, string.Empty, 80, FormatType.None, string.Empty, true,
                                                  HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending);
            var columnName = new LookUpColumnInfo(EntityPropertyDescriptors.AIStatementCode.Name_.Name, string.Empty, 300);

            gridBuilder.AddLookupEditColumnSetting("AiStatementCode", new GridLookupEditColumnSettings
            {
                AllowNullInput = true,
                NullText = string.Empty,
                DataSource = aiStatementCodes,
                ImmediatePopup = true,
                ColumnInfos = new[]
                {
                    columnCode,
                    columnName
                }
            });
        }

        /// <summary>
        /// Picks the item grid definition by declaration type, adds the CPC and preference-code
        /// lookups to the builder, builds the grid, then adds the shared item menu.
        /// </summary>
        protected virtual void CreateItemListPresenter(DeclarationItemPresenter presenter, bool isImport)
        {
            presenter.ItemListPresenter = Container.Resolve<IToolbarGridPresenter<DeclarationItem>>();

            string uri;
            // The check against the stored DeclarationType comes before the isImport fallback, so
            // SFD, ESP and ELP each get a dedicated grid whatever the flag says.
            if (DeclarationType == DeclarationTypeDataRow.SFD(DeclarationType.PersistenceManager))
            {
                uri = "grid://ukImportSimplifiedDeclarationItemsList";
            }
            else if (DeclarationType == DeclarationTypeDataRow.ESP(DeclarationType.PersistenceManager) ||
                     DeclarationType == DeclarationTypeDataRow.ELP(DeclarationType.PersistenceManager))
            {
                uri = "grid://ukExportElpEspDeclarationItemsList";
            }
            else
            {
                // Every other type falls back on the flag. For example, IFD with isImport true
                // gets the UK import items list, and EFD with false gets the export list.
                uri = isImport ? "grid://ukImportDeclarationItemsList" : "grid://ukExportDeclarationItemsList";
            }

            var gridBuilder = Container.Resolve<IGridBuilder>(uri);
            // Both lookup columns are added to the builder here, before BuildGrid. A builder
            // without lookup support skips them.
            SetupDataSources(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            ((IGridPresenter)presenter.ItemListPresenter).BuildGrid(gridBuilder);

            // Adds the item context menu, toolbar and worksheet menus after the grid is built.
            SetupItemListPresenter(presenter);
        }

        /// <summary>
        /// Adds the preference-code lookup and then the CPC lookup. It is shared by the standard
        /// and supplementary item grids, and does nothing when the builder is null.
        /// </summary>
        protected void SetupDataSources(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            if (gridBuilder == null)
            {
                return;
            }

            SetupPreferenceCode(gridBuilder, persistenceController);
            SetupCpc(gridBuilder, persistenceController);
        }

        /// <summary>
        /// Builds a single-column CPC lookup whose data source is a plain list of code strings, not
        /// entity objects.
        /// </summary>
        private void SetupCpc(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            // The stored DeclarationType's IsImport flag filters the CPC codes, so import and
            // export declarations see different lists.
            RdbQuery query = RdbLibrary.CustomsProcedureCodeQueries.GetCpcCodeByImportExportIndicator(((DeclarationTypeDataRow)DeclarationType).IsImport);

            var cpcCodes =
                persistenceController.FetchEntities<Cpc>(query)
                    .Select(cpcCode => ((CpcDataRow)cpcCode).Code)
                    .ToList();
            // Inserting an empty string at index 0 gives a blank first choice. For example,
            // fetched codes ["A","B"] become ["","A","B"].
            cpcCodes.Insert(0, string.Empty);

            // "Column" is used as the field name of the only lookup column. The data source is a
            // list of strings, not entities with named properties.
            var columnCpcCode = new LookUpColumnInfo("Column", string.Empty, 70, FormatType.None, string.Empty, true, HorzAlignment.Default);

            const string columnId = "CustomsProcedureCode";
            var columnSettings = new GridLookupEditColumnSettings
            {
                AllowNullInput = true,
                DataSource = cpcCodes,
                ImmediatePopup = true,
                NullText = string.Empty,
                PersistenceController = persistenceController,
                ColumnInfos = new[]
                {
                    columnCpcCode
                }
            };

            gridBuilder.AddLookupEditColumnSetting(columnId, columnSettings);
        }

        /// <summary>
        /// Static because it uses no instance state: the preference codes are the same for imports
        /// and exports.
        /// </summary>
        private static void SetupPreferenceCode(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            // The fetched result is used as an IList so that the null entity can be added to it
            // below.
            IList<PreferenceCode> preferenceCodes = persistenceController.FetchEntities<PreferenceCode>(RdbLibrary.PreferenceCodeQueries.PreferenceCodeLookupQuery());
            // Appends the persistence controller's null entity to the end of the list, so the
            // lookup offers an empty choice after the real codes, unlike the CPC list, where the
            // blank comes first.
            preferenceCodes.Add(persistenceController.GetNullEntity<PreferenceCode>());

            var columnCpcCode = new LookUpColumnInfo(EntityPropertyDescriptors.PreferenceCode.Code.Name, string.Empty, 20, FormatType.None, string.Empty,
                                                     true,
                                                     HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending);
            var columnName = new LookUpColumnInfo(EntityPropertyDescriptors.PreferenceCode.Description_.Name, string.Empty, 80);

            const string columnId = "PreferenceCode";
            var columnSettings = new GridLookupEditColumnSettings
            {
                AllowNullInput = true,
                DataSource = preferenceCodes,
                ImmediatePopup = true,
                NullText = string.Empty,
                ColumnInfos = new[]
                {
                    columnCpcCode,
                    columnName
                }
            };

            gridBuilder.AddLookupEditColumnSetting(columnId, columnSettings);
        }

        /// <summary>
        /// Resolves a fresh item presenter for the supplementary export grid and gives it the same
        /// CPC and preference lookups and the same menus as the standard item grid.
        /// </summary>
        protected virtual void CreateSupplementaryDeclarationItemListPresenter(DeclarationItemPresenter presenter)
        {
            presenter.ItemListPresenter = Container.Resolve<IToolbarGridPresenter<DeclarationItem>>();

            // Uses a fixed grid registration, independent of DeclarationType, for the
            // supplementary items list.
            var gridBuilder = Container.Resolve<IGridBuilder>("grid://ukExportSupplementaryDeclarationItemsList");
            SetupDataSources(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            ((IGridPresenter)presenter.ItemListPresenter).BuildGrid(gridBuilder);

            SetupItemListPresenter(presenter);
        }

        /// <summary>
        /// Shared by both item-presenter creators, so the standard and supplementary item grids
        /// offer identical menus.
        /// </summary>
        private static void SetupItemListPresenter(DeclarationItemPresenter presenter)
        {
            // The menu positions run 0 to 60 in steps of 10: New, Delete, Copy, Copy to template,
            // Add from template, FEC confirmation and Favourites.
            presenter.ItemListPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0, presenter.AddNewItemCommand, true);
            presenter.ItemListPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10, presenter.DeleteItemCommand,
                                                           true);
            presenter.ItemListPresenter.AddContextMenuItem(Resources.DeclarationItemCopyItemContextMenuCaption, Resources.declarationCopyImage, 20,
                                                           presenter.CopyItemCommand, true);
            presenter.ItemListPresenter.AddContextMenuItem(Resources.DeclarationItemCopyItemToTemplateContextMenuCaption, Resources.declarationCopyImage, 30,
                                                           presenter.CopyItemToTemplateCommand, true);
            presenter.ItemListPresenter.AddContextMenuItem(Resources.DeclarationItemAddItemsFromTemplateContextMenuCaption, Resources.declarationCopyImage,
                                                           40,
                                                           presenter.AddItemFromTemplateCommand, true);
            presenter.ItemListPresenter.AddContextMenuItem(Resources.DeclarationItemFecConfirmationContextMenuCaption, Resources.declarationFecImage, 50,
                                                           presenter.FecConfirmationCommand, true);
            presenter.ItemListPresenter.AddContextMenuItem(Resources.CrmFavouritesMenuCaption, Resources.declarationFavourites, 60,
                                                           presenter.ConfigureItemFromFavourite, true);
            // The alerts command is added to the toolbar only, at position 70.
            presenter.ItemListPresenter.AddToolbarItemOnly(Resources.AlertsMenuItemCaption, Resources.alertsImage, 70, presenter.ShowAlertsCommand);
            // Creates the worksheet parent entry at 80. The two child items below attach to it
            // through the same WorksheetParentItemUri, so the parent must be added first.
            presenter.ItemListPresenter.AddParentMenuItem(Resources.WorksheetMenuItemCaption, Resources.worksheetImage, Resources.WorksheetParentItemUri, 80);
            // The children sit at 0 and 10 under the worksheet parent.
            presenter.ItemListPresenter.AddChildMenuItem(Resources.ImportfromWorksheetMenuItemCaption, Resources.importImage, 0, presenter.ImportFromWorksheetCommand,
                                                         Resources.WorksheetParentItemUri, true);
            presenter.ItemListPresenter.AddChildMenuItem(Resources.ViewTransitionalDataMenuItemCaption, Resources.viewImage, 10,
                                                         presenter.ViewTransitionalDataCommand, Resources.WorksheetParentItemUri, true);

            ((IGridPresenter)presenter.ItemListPresenter).DownArrowCommand = presenter.AddNewItemCommand;
        }

        /// <summary>
        /// Gets a list builder for the ValuationMethod property from the presenter's list converter
        /// service, using a named configuration, and has the view apply it.
        /// </summary>
        protected void PopulateValuationMethodList(DeclarationItemPresenter presenter)
        {
            IListConverterService listConverterService = presenter.ListConverterService;
            presenter.View.ApplyListBuilder(listConverterService.GetBuilder(presenter.PersistenceController, EntityPropertyDescriptors.DeclarationItem.ValuationMethod,
                                                                            "listConverterService://declarationValuationMethod"));
        }

        protected void PopulateValuationAdjustList(DeclarationItemPresenter presenter)
        {
            IListConverterService listConverterService = presenter.ListConverterService;
            presenter.View.ApplyListBuilder(listConverterService.GetBuilder(presenter.PersistenceController, EntityPropertyDescriptors.DeclarationItem.ValuationAdjustment,
                                                                            "listConverterService://declarationValuationAdjust"));
        }

        /// <summary>
        /// Applies a method-of-payment list to the MethodOfPayment property. The configuration name
        /// it passes is "declarationTransportMethodOfPayment".
        /// </summary>
        protected void PopulateMethodOfPaymentList(DeclarationItemPresenter presenter)
        {
            IListConverterService listConverterService = presenter.ListConverterService;
            presenter.View.ApplyListBuilder(listConverterService.GetBuilder(presenter.PersistenceController, EntityPropertyDescriptors.DeclarationItem.MethodOfPayment,
                                                                            "listConverterService://declarationTransportMethodOfPayment"));
        }

        #endregion
    }
}
