/*
 * Sets up the item editor view for declaration templates by overriding the per-declaration-type
 * setup hooks of DeclarationItemViewEditorSetup. Each override calls its own subset of the
 * inherited list and lookup helpers. The Efd, Esd, Elp and Esp overrides pass false to the
 * flag-taking helpers, and the remaining overrides pass true. The item list grid is resolved from
 * the Unity container by a grid URI, given its data sources and built. The same context menu is
 * then added to it for both the ordinary and the supplementary item list.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    /// <summary>
    /// Setup the controls of template views.
    /// </summary>
    public class TemplateItemViewEditorSetup : DeclarationItemViewEditorSetup
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateItemViewEditorSetup"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public TemplateItemViewEditorSetup(IUnityContainer container)
            : base(container)
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Passes false to every flag-taking helper and builds the item list through SetupItemList.
        /// Method-of-payment lookups are populated only in the false-flag overrides, other than
        /// Esd.
        /// </summary>
        protected override void SetupForEfdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, false);
            PopulateMethodOfPaymentList(presenter);
        }

        /// <summary>
        /// Differs from the Efd override by building the item list with
        /// CreateSupplementaryDeclarationItemListPresenter, which always uses the supplementary
        /// grid URI. It also skips the method-of-payment list.
        /// </summary>
        protected override void SetupForEsdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            CreateSupplementaryDeclarationItemListPresenter(presenter);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, false);
        }

        /// <summary>
        /// Runs the same steps as the Efd override except SetupTaxlinesList, so no tax line list is
        /// set up here.
        /// </summary>
        protected override void SetupForElpDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPackagesList(presenter);
            PopulateMethodOfPaymentList(presenter);
        }

        /// <summary>
        /// Its body matches the Elp override step for step, so a change to one of them is likely
        /// needed in the other as well.
        /// </summary>
        protected override void SetupForEspDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupItemList(presenter, false);
            SetupAiStatementList(presenter, false);
            SetupProducedDocumentList(presenter, false);
            SetupPackagesList(presenter);
            PopulateMethodOfPaymentList(presenter);
        }

        /// <summary>
        /// Passes true to the flag-taking helpers and adds the valuation method and valuation
        /// adjustment lookups. It creates no item list presenter here, and the Isd, Isw and Ifw
        /// overrides have the same body.
        /// </summary>
        protected override void SetupForIfdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        protected override void SetupForIsdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        protected override void SetupForIswDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        protected override void SetupForIfwDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPackagesList(presenter);
            SetupTaxlinesList(presenter, true);
            PopulateValuationMethodList(presenter);
            PopulateValuationAdjustList(presenter);
        }

        /// <summary>
        /// Matches the Ifd override except that it sets up no tax lines and no valuation adjustment
        /// list.
        /// </summary>
        protected override void SetupForSfdDeclaration(DeclarationItemView viewToManage, DeclarationItemPresenter presenter)
        {
            SetupAiStatementList(presenter, true);
            SetupProducedDocumentList(presenter, true);
            SetupPackagesList(presenter);
            PopulateValuationMethodList(presenter);
        }

        /// <summary>
        /// Setups the DeclarationItem list Presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        /// <param name="isImport">The value indicated if import declaration item.</param>
        protected override void CreateItemListPresenter(DeclarationItemPresenter presenter, bool isImport)
        {
            // Assigning here replaces any presenter already held in ItemListPresenter. The grid
            // and menu steps below then act on this new instance.
            presenter.ItemListPresenter = Container.Resolve<IToolbarGridPresenter<DeclarationItem>>();
            string uriForDeclarationItemsList = isImport ? "grid://ukImportDeclarationItemsList" : "grid://ukExportDeclarationItemsList";

            IGridBuilder declarationItemsGridBuilder =
                Container.Resolve<IGridBuilder>(uriForDeclarationItemsList);

            // The as cast passes null when the builder does not implement
            // ILookupEditColumnSettingsProvider. This runs before BuildGrid, so the builder is
            // configured before the presenter builds its grid from it.
            SetupDataSources(declarationItemsGridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            presenter.ItemListPresenter.BuildGrid(declarationItemsGridBuilder);

            // The context menu is added only after the grid has been built. The order of these
            // three steps is the same in the supplementary method.
            SetupItemListPresenter(presenter);
        }

        /// <summary>
        /// Setups the supplementary DeclarationItem list Presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        protected override void CreateSupplementaryDeclarationItemListPresenter(DeclarationItemPresenter presenter)
        {
            // Uses one fixed supplementary grid URI with no import or export choice, but otherwise
            // follows the same resolve, data source, build and menu order as
            // CreateItemListPresenter.
            presenter.ItemListPresenter = Container.Resolve<IToolbarGridPresenter<DeclarationItem>>();
            IGridBuilder declarationItemsGridBuilder =
                Container.Resolve<IGridBuilder>("grid://ukExportSupplementaryDeclarationItemsList");

            SetupDataSources(declarationItemsGridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            presenter.ItemListPresenter.BuildGrid(declarationItemsGridBuilder);

            SetupItemListPresenter(presenter);
        }

        /// <summary>
        /// Configures the DeclarationItem list presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        private static void SetupItemListPresenter(DeclarationItemPresenter presenter)
        {
            // The third argument orders the entries as 0, 10, 20, 30 and 40. The first two are
            // float literals and the later integers convert to float implicitly. The three copy
            // and template entries share declarationCopyImage.
            presenter.ItemListPresenter.AddContextMenuItem(
                Resources.NewContextMenuCaption, Resources.declarationAddImage, 0f,
                presenter.AddNewItemCommand);
            presenter.ItemListPresenter.AddContextMenuItem(
                Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10f,
                presenter.DeleteItemCommand);
            presenter.ItemListPresenter.AddContextMenuItem(
                Resources.DeclarationItemCopyItemContextMenuCaption, Resources.declarationCopyImage, 20,
                presenter.CopyItemCommand);
            presenter.ItemListPresenter.AddContextMenuItem(
                Resources.DeclarationItemCopyItemToTemplateContextMenuCaption, Resources.declarationCopyImage, 30,
                presenter.CopyItemToTemplateCommand);
            presenter.ItemListPresenter.AddContextMenuItem(
                Resources.DeclarationItemAddItemsFromTemplateContextMenuCaption, Resources.declarationCopyImage, 40,
                presenter.AddItemFromTemplateCommand);
            // The down arrow runs the same AddNewItemCommand as the New menu entry, so changing
            // that command affects both.
            presenter.ItemListPresenter.DownArrowCommand = presenter.AddNewItemCommand;
        }
        #endregion
    }
}
