/*
 * Builds the child grids and the routing panel of a C21 declaration editor and attaches them to
 * the presenter and its view. ConfigurePresenter resolves a toolbar grid presenter per row type
 * from the Unity container, builds its grid, adds a caption and context menu, and binds it to one
 * collection of the declaration held in presenter.BindingSource.Current. For documents, AI
 * statements and tax lines, the grid builder is resolved by an import or export name, and a lookup
 * column is filled with codes fetched through the persistence controller before the grid is built.
 * Seals and routing are set up only for exports. Every step casts the current item to
 * C21Declaration, so the presenter's binding source, view and commands must already be in place.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.C21Editor
{
    /// <summary>
    /// Helper class for configuring the presenter.
    /// </summary>
    internal static class C21DeclarationPresenterSetup
    {
        #region Public Methods

        /// <summary>
        /// Configures the grids.
        /// </summary>
        public static void ConfigurePresenter(bool isImport, IUnityContainer container, C21DeclarationPresenter presenter, IPersistenceController persistenceController)
        {
            // Each call assigns one presenter property and hands one control to the view; the
            // calls do not read each other's results.
            CreatePreviousDocumentGridPresenter(container, presenter);
            CreatePackagesGridPresenter(container, presenter);
            CreateDocumentGridPresenter(container, presenter, persistenceController, isImport);
            CreateContainerGridPresenter(container, presenter);
            CreateAiStatementGridPresenter(container, presenter, persistenceController, isImport);
            CreateTaxlineGridPresenter(container, presenter, persistenceController, isImport);
            // For imports the method stops here, so this method assigns no SealGridPresenter or
            // ItineraryController and the view gets no seals or routing control from it.
            if (isImport)
                return;

            CreateSealsGridPresenter(container, presenter);
            CreateRoutingGridPresenter(container, presenter);
        }

        /// <summary>
        /// Unlike the simpler grids, this one resolves a named grid builder itself so a lookup
        /// column can be registered on it before the grid is built.
        /// </summary>
        private static void CreateTaxlineGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter, IPersistenceController persistenceController, bool isImport)
        {
            presenter.TaxLineGridPresenter = container.Resolve<IToolbarGridPresenter<Taxline>>();
            var gridBuilder = container.Resolve<IGridBuilder>(isImport ? "grid://C21TaxLinesList" : "grid://exportC21TaxLinesList");
            // If the builder does not implement ILookupEditColumnSettingsProvider, the cast gives
            // null and SetupTaxTypeColumn returns at once, so the grid is built without the tax
            // type lookup. The setting is registered before BuildGrid is handed the builder.
            SetupTaxTypeColumn(gridBuilder as ILookupEditColumnSettingsProvider, persistenceController, isImport);
            presenter.TaxLineGridPresenter.BuildGrid(gridBuilder);
            presenter.TaxLineGridPresenter.AddStaticToolbarItem(Resources.TaxLinesGridCaption);

            // New and Delete are given the values 100 and 200 in every grid here, and the document
            // and AI statement grids add a third item with 300.
            presenter.TaxLineGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddTaxLineCommand);
            presenter.TaxLineGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeleteTaxLineCommand);

            // The down arrow reuses the same command object as the New menu item, so both add a
            // tax line the same way.
            presenter.TaxLineGridPresenter.DownArrowCommand = presenter.AddTaxLineCommand;

            // The BindingSource wraps the TaxLines collection of the declaration current at setup
            // time, with an empty data member. If Current is null the cast succeeds but reading
            // TaxLines throws; if Current is another type the cast throws.
            var bindingSource = new BindingSource(((C21Declaration) presenter.BindingSource.Current).TaxLines, string.Empty);
            presenter.TaxLineGridPresenter.DataSource = bindingSource;

            // The as cast passes null to the view when the grid presenter's View is not a Control.
            presenter.View.SetTaxLinesControl(presenter.TaxLineGridPresenter.View as Control);
        }

        /// <summary>
        /// Registers a lookup editor for the "TaxTypeCode" column, listing tax types for the given
        /// direction.
        /// </summary>
        private static void SetupTaxTypeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController, bool isImport)
        {
            if (gridBuilder == null)
                return;

            // Import and export use different queries, so each editor lists only the tax types for
            // its own direction.
            var query = isImport ? TaxTypeQueries.ImportTaxTypeLookupQuery() : TaxTypeQueries.ExportTaxTypeLookupQuery();
            // The tax types are fetched once, here, and this method does not fetch them again; the
            // list becomes the lookup's data source.
            var taxTypes = persistenceController.FetchEntities<TaxType>(query);

            // The code column is 60 wide, visible and sorted ascending, so the popup lists entries
            // in code order; the description column is 300 wide. Both have an empty caption.
            var codeColumn = new LookUpColumnInfo(EntityPropertyDescriptors.TaxType.Code.Name, string.Empty, 60, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending);
            var descriptionColumn = new LookUpColumnInfo(EntityPropertyDescriptors.TaxType.Description_.Name, string.Empty, 300);

            // AllowNullInput with an empty NullText lets the user clear the tax type and see a
            // blank cell; ImmediatePopup opens the list as soon as the user starts editing.
            gridBuilder.AddLookupEditColumnSetting(
                "TaxTypeCode",
                new GridLookupEditColumnSettings
                {
                    AllowNullInput = true,
                    NullText = string.Empty,
                    DataSource = taxTypes,
                    ImmediatePopup = true,
                    ColumnInfos = new[] { codeColumn, descriptionColumn }
                });
        }

        /// <summary>
        /// Containers use a fixed layout name for both directions and have no lookup column, so the
        /// string overload of BuildGrid is used.
        /// </summary>
        private static void CreateContainerGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter)
        {
            presenter.ContainerGridPresenter = container.Resolve<IToolbarGridPresenter<Container>>();

            presenter.ContainerGridPresenter.BuildGrid("grid://containerList");
            presenter.ContainerGridPresenter.AddStaticToolbarItem(Resources.ContainersGridCaption);

            presenter.ContainerGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddContainerCommand);
            presenter.ContainerGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeleteContainerCommand);
            presenter.ContainerGridPresenter.DownArrowCommand = presenter.AddContainerCommand;

            // Bound to the Containers collection of the current declaration; the same null and
            // cast rules as the tax line grid apply.
            var bindingSource = new BindingSource(((C21Declaration)presenter.BindingSource.Current).Containers, string.Empty);
            presenter.ContainerGridPresenter.DataSource = bindingSource;

            presenter.View.SetContainersControl(presenter.ContainerGridPresenter.View as Control);
        }

        /// <summary>
        /// Packages follow the container pattern: fixed layout, New and Delete items, down arrow
        /// adding a row.
        /// </summary>
        private static void CreatePackagesGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter)
        {
            presenter.PackageGridPresenter = container.Resolve<IToolbarGridPresenter<Package>>();

            presenter.PackageGridPresenter.BuildGrid("grid://packagesList");
            presenter.PackageGridPresenter.AddStaticToolbarItem(Resources.PackagesGridCaption);

            presenter.PackageGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddPackageCommand);
            presenter.PackageGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeletePackageCommand);

            presenter.PackageGridPresenter.DownArrowCommand = presenter.AddPackageCommand;

            // Rows come from the Packages collection of the current declaration.
            var bindingSource = new BindingSource(((C21Declaration)presenter.BindingSource.Current).Packages, string.Empty);
            presenter.PackageGridPresenter.DataSource = bindingSource;

            presenter.View.SetPackagesControl(presenter.PackageGridPresenter.View as Control);
        }

        /// <summary>
        /// Previous documents use the same fixed-layout pattern and are the first grid configured.
        /// </summary>
        private static void CreatePreviousDocumentGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter)
        {
            presenter.PreviousDocumentGridPresenter = container.Resolve<IToolbarGridPresenter<PreviousDocument>>();

            presenter.PreviousDocumentGridPresenter.BuildGrid("grid://previousDocumentsList");
            presenter.PreviousDocumentGridPresenter.AddStaticToolbarItem(Resources.PreviousDocumentsGridCaption);

            presenter.PreviousDocumentGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddPreviousDocumentCommand);
            presenter.PreviousDocumentGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeletePreviousDocumentCommand);
            presenter.PreviousDocumentGridPresenter.DownArrowCommand = presenter.AddPreviousDocumentCommand;

            // Rows come from the PreviousDocuments collection of the current declaration.
            var bindingSource = new BindingSource(((C21Declaration)presenter.BindingSource.Current).PreviousDocuments, string.Empty);
            presenter.PreviousDocumentGridPresenter.DataSource = bindingSource;

            presenter.View.SetPreviousDocumentsControl(presenter.PreviousDocumentGridPresenter.View as Control);
        }

        /// <summary>
        /// Documents follow the tax line pattern, with a builder chosen by direction and a
        /// DocumentCode lookup added before BuildGrid.
        /// </summary>
        private static void CreateDocumentGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter, IPersistenceController persistenceController, bool isImport)
        {
            presenter.DocumentGridPresenter = container.Resolve<IToolbarGridPresenter<C21Document>>();
            var gridBuilder = container.Resolve<IGridBuilder>(isImport ? "grid://importC21DocumentsList" : "grid://exportC21DocumentsList");
            SetupDocumentCodeColumn(gridBuilder as ILookupEditColumnSettingsProvider, persistenceController, isImport);
            presenter.DocumentGridPresenter.BuildGrid(gridBuilder);
            presenter.DocumentGridPresenter.AddStaticToolbarItem(Resources.DocumentsGridCaption);

            presenter.DocumentGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddDocumentCommand);
            presenter.DocumentGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeleteDocumentCommand);
            // A third item, after New and Delete, runs AddDocumentFromClientCommand; the down
            // arrow still uses the plain add command.
            presenter.DocumentGridPresenter.AddContextMenuItem(Resources.AddFromPartyContextMenuCaption, Resources.declarationAddInfoImage, 300, presenter.AddDocumentFromClientCommand);
            presenter.DocumentGridPresenter.DownArrowCommand = presenter.AddDocumentCommand;

            // The grid shows the ProducedDocuments collection, not PreviousDocuments, which has
            // its own grid.
            var bindingSource = new BindingSource(((C21Declaration)presenter.BindingSource.Current).ProducedDocuments, string.Empty);
            presenter.DocumentGridPresenter.DataSource = bindingSource;

            presenter.View.SetDocumentControl(presenter.DocumentGridPresenter.View as Control);
        }

        /// <summary>
        /// Same steps as SetupTaxTypeColumn, but the lookup lists document codes and is keyed to
        /// the "DocumentCode" column.
        /// </summary>
        private static void SetupDocumentCodeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController, bool isImport)
        {
            if (gridBuilder == null)
                return;

            // The query is picked by direction, so import and export editors offer different code
            // lists.
            var query = isImport ? DocumentQueries.GetAllImportDocumentCodes() : DocumentQueries.GetAllExportDocumentCodes();
            var documentCodes = persistenceController.FetchEntities<DocumentCode>(query);

            // As with tax types, codes are 60 wide and sorted ascending, and descriptions are 300
            // wide.
            var codeColumn = new LookUpColumnInfo(EntityPropertyDescriptors.DocumentCode.Code.Name, string.Empty, 60, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending);
            var descriptionColumn = new LookUpColumnInfo(EntityPropertyDescriptors.DocumentCode.Description_.Name, string.Empty, 300);

            gridBuilder.AddLookupEditColumnSetting(
                "DocumentCode",
                new GridLookupEditColumnSettings
                {
                    AllowNullInput = true,
                    NullText = string.Empty,
                    DataSource = documentCodes,
                    ImmediatePopup = true,
                    ColumnInfos = new[] { codeColumn, descriptionColumn }
                });
        }

        /// <summary>
        /// AI statements use the same builder-plus-lookup pattern as documents, including the extra
        /// menu item.
        /// </summary>
        private static void CreateAiStatementGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter, IPersistenceController persistenceController, bool isImport)
        {
            presenter.AiStatementGridPresenter = container.Resolve<IToolbarGridPresenter<C21AIStatement>>();
            var gridBuilder = container.Resolve<IGridBuilder>(isImport ? "grid://importC21AiStatementCodeList" : "grid://exportC21AiStatementCodeList");
            SetupAiStatementCodeColumn(gridBuilder as ILookupEditColumnSettingsProvider, persistenceController, isImport);
            presenter.AiStatementGridPresenter.BuildGrid(gridBuilder);
            presenter.AiStatementGridPresenter.AddStaticToolbarItem(Resources.AiStatementGridCaption);

            presenter.AiStatementGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddAiStatementCommand);
            presenter.AiStatementGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeleteAiStatementCommand);
            // The third item, with value 300, runs AddAiStatementFromClientCommand.
            presenter.AiStatementGridPresenter.AddContextMenuItem(Resources.AddFromPartyContextMenuCaption, Resources.declarationAddInfoImage, 300, presenter.AddAiStatementFromClientCommand);
            presenter.AiStatementGridPresenter.DownArrowCommand = presenter.AddAiStatementCommand;

            // Rows come from the AiStatements collection of the current declaration.
            var bindingSource = new BindingSource(((C21Declaration)presenter.BindingSource.Current).AiStatements, string.Empty);
            presenter.AiStatementGridPresenter.DataSource = bindingSource;

            presenter.View.SetAiStatementControl(presenter.AiStatementGridPresenter.View as Control);
        }

        /// <summary>
        /// Registers the lookup for the "AiStatementCode" column from AI statement codes for the
        /// given direction; it returns early on a null provider.
        /// </summary>
        private static void SetupAiStatementCodeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController, bool isImport)
        {
            if (gridBuilder == null)
                return;

            var query = isImport ? AiStatementCodeQueries.GetAllImportAiStatementCodes() : AiStatementCodeQueries.GetAllExportAiStatementCodes();
            var aiStatementCodes = persistenceController.FetchEntities<AIStatementCode>(query);

            // The code column here is 80 wide, compared with 60 in the other two lookups; the
            // description column stays 300.
            var codeColumn = new LookUpColumnInfo(EntityPropertyDescriptors.AIStatementCode.Code.Name, string.Empty, 80, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending);
            var descriptionColumn = new LookUpColumnInfo(EntityPropertyDescriptors.AIStatementCode.Description_.Name, string.Empty, 300);

            gridBuilder.AddLookupEditColumnSetting(
                "AiStatementCode",
                new GridLookupEditColumnSettings
                {
                    AllowNullInput = true,
                    NullText = string.Empty,
                    DataSource = aiStatementCodes,
                    ImmediatePopup = true,
                    ColumnInfos = new[] { codeColumn, descriptionColumn }
                });
        }

        /// <summary>
        /// Routing is not a toolbar grid: an ItineraryController is resolved and tied to the
        /// declaration's SadHeader.
        /// </summary>
        private static void CreateRoutingGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter)
        {
            var itineraryController = container.Resolve<ItineraryController>();
            // SetupController receives the SadHeader of the current declaration before the
            // controller is stored on the presenter and its View is passed to the view. A null
            // Current throws here.
            itineraryController.SetupController(((C21Declaration)presenter.BindingSource.Current).SadHeader);
            presenter.ItineraryController = itineraryController;
            // The controller's View is passed on without the as Control cast used for the grid
            // presenters.
            presenter.View.SetRoutingControl(itineraryController.View);
        }

        /// <summary>
        /// Seals use the fixed-layout grid pattern, and this method is reached only for exports.
        /// </summary>
        private static void CreateSealsGridPresenter(IUnityContainer container, C21DeclarationPresenter presenter)
        {
            presenter.SealGridPresenter = container.Resolve<IToolbarGridPresenter<Seal>>();

            presenter.SealGridPresenter.BuildGrid("grid://sealsList");
            presenter.SealGridPresenter.AddStaticToolbarItem(Resources.SealsGridCaption);

            presenter.SealGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 100, presenter.AddSealCommand);
            presenter.SealGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 200, presenter.DeleteSealCommand);
            presenter.SealGridPresenter.DownArrowCommand = presenter.AddSealCommand;

            // Rows come from the Seals collection of the current declaration; the resulting grid
            // view then becomes the seals control.
            var bindingSource = new BindingSource(((C21Declaration)presenter.BindingSource.Current).Seals, string.Empty);
            presenter.SealGridPresenter.DataSource = bindingSource;
            presenter.View.SetSealsControl(presenter.SealGridPresenter.View as Control);
        }
        #endregion
    }
}
