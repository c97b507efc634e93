/*
 * Configures a customs declaration header editor for the declaration type being edited. SetupView
 * picks an import or export branch, and then one per-type routine, which builds the AI statement
 * and document grids, attaches a value build-up or export header panel, and fills the header
 * drop-down lists. Each routine wires child presenters onto the shared DeclarationHeaderPresenter
 * and binds them to the Declaration that is current in its MainBindingSource. The code-lookup
 * helpers read the DeclarationType property rather than a parameter, so SetupView must store it
 * before any grid is built. Registered visibility behaviours run last and can hide controls the
 * chosen type does not use.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.ValueBuildupEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Common.Domain.Factories;
using DevExpress.XtraEditors.Controls;
using FensaFen.Common.EntityModel;
using FensaFen.UI;
using FensaFen.Util;
using Microsoft.Practices.Unity;
using DevExpress.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Holds no per-view state apart from the last declaration type passed to SetupView, so one
    /// instance set up for several views keeps only the most recent type.
    /// </summary>
    public class DeclarationHeaderViewEditorSetup : IDeclarationHeaderViewEditorSetup
    {
        /// <summary>
        /// Unity container that supplies every child presenter, grid builder and service this class
        /// resolves, some of them by name.
        /// </summary>
        protected IUnityContainer Container { get; private set; }
        /// <summary>
        /// Set by SetupView and read by the lookup column helpers to choose between import and
        /// export code queries; it stays null until SetupView has passed its view check.
        /// </summary>
        protected DeclarationType DeclarationType { get; private set; }
        /// <summary>
        /// Starts empty; callers add behaviours before SetupView, which runs them in list order
        /// after the per-type controls have been created.
        /// </summary>
        public IList<IHeaderVisibilityControllerBehaviour> HideControlsBehaviours { get; private set; }

        public DeclarationHeaderViewEditorSetup(IUnityContainer unityContainer)
        {
            Container = unityContainer;
            HideControlsBehaviours = new List<IHeaderVisibilityControllerBehaviour>();
        }

        /// <summary>
        /// Returns without any setup, and without recording the type, when the presenter's view is
        /// not a DeclarationHeaderView.
        /// </summary>
        public void SetupView(DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            var viewToManage = presenter.View as DeclarationHeaderView;
            if (viewToManage == null)
            {
                return;
            }

            // Must be stored before the Setup calls below, because SetupAiStatementCodeColumn and
            // SetupDocumentCodeColumn read this property instead of receiving the type.
            DeclarationType = declarationType;

            if (declarationType.IsImport)
            {
                SetupImportControls(viewToManage, declarationType, presenter);
            }
            else
            {
                SetupExportControls(viewToManage, declarationType, presenter);
            }

            // Runs after the type-specific setup, whether or not a branch matched, so behaviours
            // see the fully populated view.
            foreach (var behaviour in HideControlsBehaviours)
            {
                behaviour.HideRedundantControls(viewToManage, declarationType);
            }
        }

        /// <summary>
        /// Import types that match none of the branches get no grids or lists, although the hide
        /// behaviours in SetupView still run for them.
        /// </summary>
        private void SetupImportControls(DeclarationHeaderView viewToManage, DeclarationType declarationType, DeclarationHeaderPresenter presenter)
        {
            // Each comparison builds the reference DeclarationType from the same persistence
            // manager as the incoming type before comparing them.
            if (declarationType == DeclarationType.IFD(declarationType.PersistenceManager))
            {
                SetupForIfdDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.ISD(declarationType.PersistenceManager) || declarationType == DeclarationType.FSD(declarationType.PersistenceManager) || declarationType == DeclarationType.EID(declarationType.PersistenceManager))
            {
                SetupForIsdDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.IFW(declarationType.PersistenceManager))
            {
                SetupForIfwDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.ISW(declarationType.PersistenceManager))
            {
                SetupForIswDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.SFD(declarationType.PersistenceManager))
            {
                SetupForSfdDeclaration(viewToManage, presenter, declarationType);
            }
        }

        /// <summary>
        /// The box 22 label is changed for every export type, including one that matches no branch
        /// below.
        /// </summary>
        private void SetupExportControls(DeclarationHeaderView viewToManage, DeclarationType declarationType, DeclarationHeaderPresenter presenter)
        {
            viewToManage.SetBox22Label(Resources.ExportDeclarationBox22Label);

            if (declarationType == DeclarationType.EFD(declarationType.PersistenceManager))
            {
                SetupForEfdDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.ESD(declarationType.PersistenceManager))
            {
                SetupForEsdDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.ELP(declarationType.PersistenceManager))
            {
                SetupForElpDeclaration(viewToManage, presenter, declarationType);
            }
            else if (declarationType == DeclarationType.ESP(declarationType.PersistenceManager))
            {
                SetupForEspDeclaration(viewToManage, presenter, declarationType);
            }
        }

        /// <summary>
        /// Full import setup: both grids, the value build-up panel, deferment handling,
        /// subdivision, border and inland transport, both DAN prefix lists, representation and
        /// badges.
        /// </summary>
        protected void SetupForIfdDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: true);
            CreateDocumentGrid(viewToManage, presenter, isImport: true);
            CreateValueBuildUpView(viewToManage, presenter);
            // Gives the view a deferment manager built on the presenter's persistence controller;
            // the SFD setup does not set one.
            viewToManage.EnableDefermentControlSmarts = new DefermentControlManager(presenter.PersistenceController);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionIFD");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateInlandTransportModeList(viewToManage, presenter);
            PopulateFirstDanPrefixList(viewToManage, presenter);
            PopulateSecondDanPrefixList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        protected void SetupForIsdDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: true);
            CreateDocumentGrid(viewToManage, presenter, isImport: true);
            CreateValueBuildUpView(viewToManage, presenter);
            viewToManage.EnableDefermentControlSmarts = new DefermentControlManager(presenter.PersistenceController);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionISD");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateInlandTransportModeList(viewToManage, presenter);
            PopulateFirstDanPrefixList(viewToManage, presenter);
            PopulateSecondDanPrefixList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// Same as the IFD setup except that it loads no inland transport mode list.
        /// </summary>
        protected void SetupForIfwDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: true);
            CreateDocumentGrid(viewToManage, presenter, isImport: true);
            CreateValueBuildUpView(viewToManage, presenter);
            viewToManage.EnableDefermentControlSmarts = new DefermentControlManager(presenter.PersistenceController);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionIFW");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateFirstDanPrefixList(viewToManage, presenter);
            PopulateSecondDanPrefixList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// Matches the IFW setup except for the subdivision list converter name.
        /// </summary>
        protected void SetupForIswDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: true);
            CreateDocumentGrid(viewToManage, presenter, isImport: true);
            CreateValueBuildUpView(viewToManage, presenter);
            viewToManage.EnableDefermentControlSmarts = new DefermentControlManager(presenter.PersistenceController);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionISW");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateFirstDanPrefixList(viewToManage, presenter);
            PopulateSecondDanPrefixList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// A reduced import setup with no value build-up panel, deferment manager, border transport
        /// or DAN prefix lists, so SupplementaryControlPresenter is not assigned for SFD.
        /// </summary>
        protected void SetupForSfdDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: true);
            CreateDocumentGrid(viewToManage, presenter, isImport: true);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionSFD");
            PopulateInlandTransportModeList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// Export setups attach the export header panel in place of the value build-up panel; EFD
        /// and ESD load both transport mode lists.
        /// </summary>
        protected void SetupForEfdDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: false);
            CreateDocumentGrid(viewToManage, presenter, isImport: false);
            CreateExportHeaderPanelView(viewToManage, presenter);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionEFD");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateInlandTransportModeList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        protected void SetupForEsdDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: false);
            CreateDocumentGrid(viewToManage, presenter, isImport: false);
            CreateExportHeaderPanelView(viewToManage, presenter);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionESD");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateInlandTransportModeList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// ELP swaps the goods location data converter before the grids are built and loads no
        /// inland transport mode list.
        /// </summary>
        protected void SetupForElpDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            viewToManage.OverrideGoodsLocationPortDataConverter(
                new GoodsLocationLocalClearanceOfficeDataConverter(presenter.PersistenceController));
            CreateAiStatementGrid(viewToManage, presenter, isImport: false);
            CreateDocumentGrid(viewToManage, presenter, isImport: false);
            CreateExportHeaderPanelView(viewToManage, presenter);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionELP");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// Same as the ELP setup without the goods location converter override.
        /// </summary>
        protected void SetupForEspDeclaration(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            CreateAiStatementGrid(viewToManage, presenter, isImport: false);
            CreateDocumentGrid(viewToManage, presenter, isImport: false);
            CreateExportHeaderPanelView(viewToManage, presenter);
            PopulateSubDivisionList(viewToManage, presenter, "listConverterService://declarationTypeSubDivisionESP");
            PopulateBorderTransportModeList(viewToManage, presenter);
            PopulateRepresentationList(viewToManage, presenter);
            PopulateBadgeList(viewToManage, presenter, declarationType);
        }

        /// <summary>
        /// Resolves a fresh AI statement grid presenter, stores it on the header presenter, builds
        /// its grid from a named builder and binds it to the current declaration's header AI
        /// statements.
        /// </summary>
        protected void CreateAiStatementGrid(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, bool isImport)
        {
            presenter.AiStatementGridPresenter =
                Container.Resolve<IToolbarGridPresenter<AIStatement>>();

            // The builder is resolved by name, so the import and export grids can define different
            // columns.
            var gridBuilderToResolve = isImport
                ? "grid://importHeaderAiStatementsList"
                : "grid://exportHeaderAiStatementsList";
            var gridBuilder = Container.Resolve<IGridBuilder>(gridBuilderToResolve);
            // The lookup column setting is registered before BuildGrid so the builder already
            // holds it when the grid is built; a builder that does not implement
            // ILookupEditColumnSettingsProvider arrives as null and the grid is built without the
            // code lookup.
            SetupAiStatementCodeColumn(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            presenter.AiStatementGridPresenter.BuildGrid(gridBuilder);
            presenter.AiStatementGridPresenter.AddStaticToolbarItem(Resources.AiStatementGridCaption);
            // The three context menu items are added with the float arguments 100, 200 and 300 in
            // that order, each tied to a command exposed by the header presenter.
            presenter.AiStatementGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption,
                Resources.declarationAddImage, 100f, presenter.AddAiStatementCommand);
            presenter.AiStatementGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption,
                Resources.declarationDeleteImage, 200f, presenter.DeleteAiStatementCommand);
            presenter.AiStatementGridPresenter.AddContextMenuItem(Resources.AddFromPartyContextMenuCaption,
                Resources.declarationAddInfoImage, 300f, presenter.AddAiStatementFromClientCommand);
            // Pressing the down arrow runs the same command as the New context menu item.
            presenter.AiStatementGridPresenter.DownArrowCommand = presenter.AddAiStatementCommand;

            // MainBindingSource.Current must be a Declaration: any other object throws
            // InvalidCastException, and a null Current throws on the SadHeader access.
            var aiStatementsList = new BindingSource(((Declaration)presenter.MainBindingSource.Current).SadHeader.AIStatements,
                string.Empty);

            presenter.AiStatementGridPresenter.DataSource = aiStatementsList;

            viewToManage.AddAiStatementGrid(presenter.AiStatementGridPresenter.View as Control);
        }

        /// <summary>
        /// Loads the header-level AI statement codes for the stored declaration type and registers
        /// them as the drop-down source of the AiStatementCode column.
        /// </summary>
        private void SetupAiStatementCodeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            if (gridBuilder == null)
            {
                return;
            }

            // Chooses the import or export query from the DeclarationType property set in
            // SetupView, not from the isImport argument of the caller.
            var aiStatementCodes = persistenceController.FetchEntities<AIStatementCode>(
                DeclarationType.IsImport
                ? RdbLibrary.AiStatementCodeQueries.ImportHeaderLevelAiStatementCodeLookupQuery()
                : RdbLibrary.AiStatementCodeQueries.ExportHeaderLevelAiStatementCodeLookupQuery());

            // The first lookup column shows the code at width 80 and sorts ascending; the second
            // shows the name at width 300.
            var aiStatementCodeLookupInfo = new LookUpColumnInfo(EntityPropertyDescriptors.AIStatementCode.Code.Name,
                string.Empty, 80, FormatType.None, string.Empty, true, 
                HorzAlignment.Default, ColumnSortOrder.Ascending);

            var aiStatementCodeDescriptionLookupInfo = new LookUpColumnInfo(EntityPropertyDescriptors.AIStatementCode.Name_.Name,
                string.Empty, 300);

            // AllowNullInput with an empty NullText lets the user clear the code, and the cell
            // then shows a blank.
            gridBuilder.AddLookupEditColumnSetting("AiStatementCode",
                new GridLookupEditColumnSettings
                {
                    AllowNullInput = true,
                    NullText = string.Empty,
                    DataSource = aiStatementCodes,
                    ImmediatePopup = true,
                    ColumnInfos = new[] { aiStatementCodeLookupInfo, aiStatementCodeDescriptionLookupInfo }
                });
        }

        /// <summary>
        /// Mirrors CreateAiStatementGrid for header documents: named builder, document code lookup,
        /// context menu items, down-arrow command and a binding to SadHeader.Documents.
        /// </summary>
        protected void CreateDocumentGrid(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, bool isImport)
        {
            presenter.DocumentGridPresenter = Container.Resolve<IToolbarGridPresenter<Document>>();

            var gridBuilderToResolve = isImport
                ? "grid://importHeaderDocumentsList"
                : "grid://exportHeaderDocumentsList";
            var gridBuilder = Container.Resolve<IGridBuilder>(gridBuilderToResolve);
            SetupDocumentCodeColumn(gridBuilder as ILookupEditColumnSettingsProvider, presenter.PersistenceController);
            presenter.DocumentGridPresenter.BuildGrid(gridBuilder);
            presenter.DocumentGridPresenter.AddStaticToolbarItem(Resources.DocumentsGridCaption);
            presenter.DocumentGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption,
                Resources.declarationAddImage, 100f, presenter.AddDocumentCommand);
            presenter.DocumentGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption,
                Resources.declarationDeleteImage, 200f, presenter.DeleteDocumentCommand);
            presenter.DocumentGridPresenter.AddContextMenuItem(Resources.AddFromPartyContextMenuCaption,
                Resources.declarationAddInfoImage, 300f, presenter.AddDocumentFromClientCommand);
            presenter.DocumentGridPresenter.DownArrowCommand = presenter.AddDocumentCommand;

            // Like the AI statement grid, this depends on MainBindingSource.Current being a
            // non-null Declaration.
            var documentsList = new BindingSource(((Declaration)presenter.MainBindingSource.Current).SadHeader.Documents,
                string.Empty);

            presenter.DocumentGridPresenter.DataSource = documentsList;

            viewToManage.AddDocumentGrid(presenter.DocumentGridPresenter.View as Control);
        }

        /// <summary>
        /// Loads the header-level document codes for the stored declaration type and registers them
        /// as the drop-down source of the DocumentCode column.
        /// </summary>
        private void SetupDocumentCodeColumn(ILookupEditColumnSettingsProvider gridBuilder, IPersistenceController persistenceController)
        {
            if (gridBuilder == null)
            {
                return;
            }

            var documentCodes = persistenceController.FetchEntities<DocumentCode>(
                DeclarationType.IsImport
                ? RdbLibrary.DocumentQueries.ImportHeaderLevelDocumentCodeLookupQuery()
                : RdbLibrary.DocumentQueries.ExportHeaderLevelDocumentCodeLookupQuery());

            // Code column at width 60, sorted ascending, followed by the description at width 300.
            var documentCodeLookupInfo = new LookUpColumnInfo(EntityPropertyDescriptors.DocumentCode.Code.Name,
                string.Empty, 60, FormatType.None, string.Empty, true,
                HorzAlignment.Default, ColumnSortOrder.Ascending);

            var documentCodeDescriptionLookupInfo = new LookUpColumnInfo(EntityPropertyDescriptors.DocumentCode.Description_.Name,
                string.Empty, 300);

            gridBuilder.AddLookupEditColumnSetting("DocumentCode",
                new GridLookupEditColumnSettings
                {
                    AllowNullInput = true,
                    NullText = string.Empty,
                    DataSource = documentCodes,
                    ImmediatePopup = true,
                    ColumnInfos = new[] { documentCodeLookupInfo, documentCodeDescriptionLookupInfo }
                });
        }

        /// <summary>
        /// Creates the value build-up panel, gives it the header's persistence controller and main
        /// binding source, places its control on the view and records it as the header's
        /// supplementary presenter.
        /// </summary>
        protected void CreateValueBuildUpView(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            var valueBuildUpPresenter = Container.Resolve<IValueBuildUpPresenter>();

            // The persistence controller is assigned before SetBindingSource, so the panel already
            // has it when it is bound.
            valueBuildUpPresenter.PersistenceController = presenter.PersistenceController;
            valueBuildUpPresenter.SetBindingSource(presenter.MainBindingSource);
            viewToManage.AddSupplementaryControl(valueBuildUpPresenter.SupplementaryControl);

            presenter.SupplementaryControlPresenter = valueBuildUpPresenter;
        }

        /// <summary>
        /// Export counterpart of CreateValueBuildUpView; for export types the header's
        /// supplementary presenter is this panel.
        /// </summary>
        protected void CreateExportHeaderPanelView(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            var exportHeaderPanelPresenter = Container.Resolve<IExportHeaderPanelPresenter>();

            exportHeaderPanelPresenter.PersistenceController = presenter.PersistenceController;
            exportHeaderPanelPresenter.SetBindingSource(presenter.MainBindingSource);
            viewToManage.AddSupplementaryControl(exportHeaderPanelPresenter.SupplementaryControl);

            presenter.SupplementaryControlPresenter = exportHeaderPanelPresenter;
        }

        /// <summary>
        /// The subdivision list is the only one whose converter name comes from the caller, so each
        /// declaration type can supply its own subdivision values; it passes the descriptor's
        /// PropertyPath rather than the descriptor itself.
        /// </summary>
        protected void PopulateSubDivisionList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, string listConverterName)
        {
            viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController,
                EntityPropertyDescriptors.Declaration.SadHeader.SubDivision.PropertyPath, listConverterName));
        }

        /// <summary>
        /// The border and inland transport lists use the same converter name and differ only in the
        /// header property they fill.
        /// </summary>
        protected void PopulateBorderTransportModeList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController,
                EntityPropertyDescriptors.Declaration.SadHeader.BorderTransportMode, "listConverterService://declarationTransportMode"));
        }

        protected void PopulateInlandTransportModeList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController,
                EntityPropertyDescriptors.Declaration.SadHeader.InlandTransportMode, "listConverterService://declarationTransportMode"));
        }

        /// <summary>
        /// Both DAN prefix lists share the deferment prefix converter and differ only in the target
        /// property.
        /// </summary>
        protected void PopulateFirstDanPrefixList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController,
                EntityPropertyDescriptors.Declaration.SadHeader.FirstDanPrefix, "listConverterService://declarationDefermentPrefix"));
        }

        protected void PopulateSecondDanPrefixList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController,
                EntityPropertyDescriptors.Declaration.SadHeader.SecondDanPrefix, "listConverterService://declarationDefermentPrefix"));
        }

        protected void PopulateRepresentationList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter)
        {
            viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController,
                EntityPropertyDescriptors.Declaration.SadHeader.Representation, "listConverterService://declarationRepresentation"));
        }

        /// <summary>
        /// Fetches the badges allowed to the logged-in user for the import or export side, offers
        /// them sorted by display text, and may then apply an account default badge.
        /// </summary>
        protected void PopulateBadgeList(DeclarationHeaderView viewToManage, DeclarationHeaderPresenter presenter, DeclarationType declarationType)
        {
            var allBadgesForDecType = declarationType.IsImport ?
                RdbLibrary.BadgeQueries.GetAllImportBadgeCodesForUserQuery(presenter.PersistenceController.LoggedInUser)
                : RdbLibrary.BadgeQueries.GetAllExportBadgeCodesForUserQuery(presenter.PersistenceController.LoggedInUser);

            var badgesForDecTypeAndUser = presenter.PersistenceController.FetchEntities<Badge>(allBadgesForDecType);

            // Each Badge is wrapped in a view object, so the list shows DisplayValue while the
            // selected value is the wrapped Badge entity itself.
            var viewObjects = badgesForDecTypeAndUser.Select(badge => new DeclarationBadgeViewObject(badge)).ToList();
            var bindableBadgeList = new BindableList<DeclarationBadgeViewObject>(viewObjects);

            var badgeListConverter = new ListConverter(typeof(DeclarationBadgeViewObject));
            badgeListConverter.ListSource = new BindingSource(bindableBadgeList, string.Empty);
            // The sort is applied on the converter's binding source, so the displayed order
            // follows DisplayValue and not the query result order.
            badgeListConverter.Sort(Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.DisplayValue), ListSortDirection.Ascending);
            badgeListConverter.DisplayMember = Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.DisplayValue);
            badgeListConverter.ValueMember = Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.WrappedBadge);

            viewToManage.ApplyBadgeListConverter(badgeListConverter);

            // Returns early when the header's badge is the null business object, so
            // SetDefaultIsdBadge runs only for a header that already holds a badge.
            if (((Declaration) presenter.MainBindingSource.Current).SadHeader.Badge.IsBusinessObjectNull())
            {
                return;
            }

            // Receives the same badge list the user was offered, so a default can only be one of
            // the badges the user may pick.
            SetDefaultIsdBadge(presenter, badgesForDecTypeAndUser, declarationType);
        }

        /// <summary>
        /// Applies the default ISD badge configured for the declarant's account, only for ISD
        /// declarations, and only when every lookup along the way returns a value.
        /// </summary>
        private void SetDefaultIsdBadge(DeclarationHeaderPresenter presenter, IList<Badge> badges, DeclarationType declarationType)
        {
            //SadHeader
            var defHeader = ((Declaration) presenter.MainBindingSource.Current).SadHeader;

            // FSD and EID share the ISD setup but are rejected here, as the comparison is with ISD
            // alone.
            if (declarationType != DeclarationType.ISD(defHeader.PersistenceManager))
            {
                return;
            }
            
            // Without a declarant account there is no account to fetch default data for, so the
            // header is left unchanged.
            if (!defHeader.DeclarantParty.Account.IsBusinessObjectNull())
            {
                // The declaration service client and the entities provider are resolved from the
                // container on each call.
                var declarationServiceClient = Container.Resolve<IDeclarationServiceClient>();
                var provider = Container.Resolve<IDomainEntitiesProvider>();

                var declarationDefaultData =
                    declarationServiceClient.GetDeclarationDefaultData(
                        defHeader.DeclarantParty.Account.AccountID, provider);

                // Null default data or a null DefaultIsdBadgeId leaves the header badge unchanged.
                if (declarationDefaultData != null)
                {
                    if (declarationDefaultData.DefaultIsdBadgeId != null)
                    {
                        // The default is matched by BadgeID inside the user's allowed badges; if
                        // the user cannot use that badge, FirstOrDefault returns null and nothing
                        // is set.
                        var badge =
                            badges.FirstOrDefault(x => x.BadgeID == declarationDefaultData.DefaultIsdBadgeId.Value);
                        if (badge != null)
                        {
                            if (defHeader.Declaration.DeclarationStatus == DeclarationStatus.Created(defHeader.PersistenceManager)) //set badge only if the declaration status is Created, the default value can be overridden only for new declarations
                            {
                                defHeader.Badge = badge;
                            }
                        }
                    }
                }
            }
        }
    }
}
