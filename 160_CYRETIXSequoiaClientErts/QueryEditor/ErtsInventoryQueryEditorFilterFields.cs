/*
 * Builds the list of fields a query editor can filter ErtsInventory rows on. Each
 * ErtsInventoryDataRow column is paired with an editor control and a clause class. The constructor
 * hands its services to the base class and then fills FilterFieldDefinitions once. Plain columns
 * get text, spin or date editors, and reference columns get lookups. Private helpers build
 * read-only drop-down lookups bound to persistence queries, and GetLookupDialogService builds
 * dialog-based lookups for origin and destination UnLocation values. The lookups built here store
 * an entity ID as the filter value while showing a code, description or role.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Erts.QueryEditor
{
    internal class ErtsInventoryQueryEditorFilterFields : QueryEditorFilterFields
    {
        /// <summary>
        /// The base constructor receives the services before SetSelectableFields runs. The lookup
        /// builders then read them through the inherited EditControlRepository,
        /// PersistenceController and LookupDialogService members. validationType is passed straight
        /// through to the base.
        /// </summary>
        internal ErtsInventoryQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, IPersistenceControllerService persistenceControllerService,
                                            ILookupDialogService lookupDialogService, Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            SetSelectableFields();
        }

        /// <summary>
        /// Appends twenty-two definitions, one per column, in the order written. The clause class
        /// matches the editor: text edits use String, spin edits use Generic, the date edit uses
        /// DateTime, and every drop-down or dialog lookup uses Lookup.
        /// </summary>
        private void SetSelectableFields()
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.AirWaybillHouseEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.AirWaybillSplitReferenceEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));

            // Origin and destination use lookup dialogs from GetLookupDialogService rather than
            // drop-downs, each backed by its own airport query.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.OriginUnLocationIDEntityColumn,
                                                                 GetOriginUnLocationLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.DestinationUnLocationIDEntityColumn,
                                                                 GetDestinationUnLocationLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            // Piece counts and gross weight are numeric, so they get spin editors with the Generic
            // clause class rather than String.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.PiecesExpectedEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.PiecesReceivedEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.PiecesDeliveredEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.GrossWeightEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.GoodsDescriptionEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));

            // IsPreArrival and Status2Set both take the repository's true/false lookup, so these
            // flags are filtered as lookup values.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.IsPreArrivalEntityColumn,
                                                                 EditControlRepository.GetTrueFalseLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            // Carrier, customs status, nominated agent and consignment state reuse lookups from
            // EditControlRepository. SdcCode, consignment category, inventory status and badge use
            // the private builders further down.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.CarrierIDEntityColumn,
                EditControlRepository.GetAirCarrierCodeLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.SdcCodeIDEntityColumn,
                                                                 GetSdcCodeLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.ConsignmentCategoryIDEntityColumn,
                                                                 GetConsignmentCategoryLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.ErtsInventoryStatusIDEntityColumn,
                                                                 GetErtsInventoryStatusLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.FlightNumberEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));

            // FlightDate is the only date column here, paired with a date editor and the DateTime
            // clause class.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.FlightDateEntityColumn,
                                                                 new RepositoryItemDateEdit(),
                                                                 FilterColumnClauseClass.DateTime));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.AgentReferenceEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.Status2SetEntityColumn,
                                                                 EditControlRepository.GetTrueFalseLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.CustomsStatusIDEntityColumn,
                                                                 EditControlRepository.GetCustomsStatusLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.NominatedAgentIDEntityColumn,
                                                                 EditControlRepository.GetAgentLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.BadgeIDEntityColumn,
                                                                 GetErtsBadgeLookup(),
                                                                 FilterColumnClauseClass.Lookup));

            FilterFieldDefinitions.Add(new FilterFieldDefinition(ErtsInventoryDataRow.ConsignmentStateIDEntityColumn,
                                                                 EditControlRepository.GetConsignmentStateLookup(),
                                                                 FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Builds a read-only drop-down for ErtsInventoryStatus: the filter stores
        /// ErtsInventoryStatusID while the user sees Description_.
        /// </summary>
        private RepositoryItemLookUpEdit GetErtsInventoryStatusLookup()
        {
            // DisableTextEditor stops free-text typing, so a value can only be picked from the
            // list. The data source starts as a one-item list holding the persistence controller's
            // null entity for this type.
            var repositoryItem = new RepositoryItemLookUpEdit
                {
                    ReadOnly = true,
                    DisplayMember = EntityPropertyDescriptors.ErtsInventoryStatus.Description_.Name,
                    ValueMember = EntityPropertyDescriptors.ErtsInventoryStatus.ErtsInventoryStatusID.Name,
                    TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                    DataSource = new BindableList<ErtsInventoryStatus> { PersistenceController.GetNullEntity<ErtsInventoryStatus>() }
                };

            // One visible column, 500 wide, captioned from the resources and sorted ascending by
            // description.
            repositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(EntityPropertyDescriptors.ErtsInventoryStatus.Description_.Name, ErtsQueryEditorFieldsResources.StatusDescription, 500) { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            // Binds the pop-up to a new RdbQuery over the whole ErtsInventoryStatus type, with no
            // conditions added, using the inherited PersistenceController.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ErtsInventoryStatus>(repositoryItem, new FensaFen.Persistence.Rdb.RdbQuery(typeof(ErtsInventoryStatus)), PersistenceController);

            return repositoryItem;
        }

        /// <summary>
        /// Same pattern as the status lookup, for ConsignmentCategory: stores ConsignmentCategoryID
        /// and shows CategoryDescription.
        /// </summary>
        private RepositoryItemLookUpEdit GetConsignmentCategoryLookup()
        {
            var repositoryItem = new RepositoryItemLookUpEdit
                {
                    ReadOnly = true,
                    DisplayMember = EntityPropertyDescriptors.ConsignmentCategory.CategoryDescription.Name,
                    ValueMember = EntityPropertyDescriptors.ConsignmentCategory.ConsignmentCategoryID.Name,
                    TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                    DataSource = new BindableList<ConsignmentCategory> { PersistenceController.GetNullEntity<ConsignmentCategory>() }
                };

            // This column is added without a caption resource, unlike the other lookup columns in
            // this file; it is 500 wide and sorted ascending.
            repositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(EntityPropertyDescriptors.ConsignmentCategory.CategoryDescription.Name, 500) { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ConsignmentCategory>(repositoryItem, new FensaFen.Persistence.Rdb.RdbQuery(typeof(ConsignmentCategory)), PersistenceController);

            return repositoryItem;
        }

        /// <summary>
        /// The SdcCode lookup stores SdcCodeID and shows Code in the edit box, with Title as a
        /// second pop-up column.
        /// </summary>
        private RepositoryItemLookUpEdit GetSdcCodeLookup()
        {
            var repositoryItem = new RepositoryItemLookUpEdit
                {
                    ReadOnly = true,
                    DisplayMember = EntityPropertyDescriptors.SdcCode.Code.Name,
                    ValueMember = EntityPropertyDescriptors.SdcCode.SdcCodeID.Name,
                    TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                    DataSource = new BindableList<SdcCode> { PersistenceController.GetNullEntity<SdcCode>() }
                };

            // Both columns carry an ascending sort, with Code 100 wide and Title 300 wide.
            repositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(EntityPropertyDescriptors.SdcCode.Code.Name, ErtsQueryEditorFieldsResources.Code, 100) { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });
            repositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(EntityPropertyDescriptors.SdcCode.Title.Name, ErtsQueryEditorFieldsResources.Title, 300) { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            RepositoryItemLookUpEditListLoader.BindQueryPopUp<SdcCode>(repositoryItem, new FensaFen.Persistence.Rdb.RdbQuery(typeof(SdcCode)), PersistenceController);

            return repositoryItem;
        }

        /// <summary>
        /// The Badge lookup stores BadgeID and shows Role, in a single ascending column 100 wide.
        /// </summary>
        private RepositoryItemLookUpEdit GetErtsBadgeLookup()
        {
            var repositoryItem = new RepositoryItemLookUpEdit
                {
                    ReadOnly = true,
                    DisplayMember = EntityPropertyDescriptors.Badge.Role.Name,
                    ValueMember = EntityPropertyDescriptors.Badge.BadgeID.Name,
                    TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                    DataSource = new BindableList<Badge> { PersistenceController.GetNullEntity<Badge>() }
                };

            repositoryItem.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(EntityPropertyDescriptors.Badge.Role.Name, ErtsQueryEditorFieldsResources.Role, 100) { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            // Unlike the other drop-downs here, the rows come from
            // BadgeQueries.GetAllErtsBadgeCodesQuery rather than from a query over the whole Badge
            // type.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<Badge>(repositoryItem, BadgeQueries.GetAllErtsBadgeCodesQuery(), PersistenceController);

            return repositoryItem;
        }

        /// <summary>
        /// Public and typed as RepositoryItem. The origin dialog takes its title and description
        /// from the ErtsOrigin resources and its rows from
        /// UnLocationQueries.GetAirportOfOriginForErts.
        /// </summary>
        public RepositoryItem GetOriginUnLocationLookup()
        {
            return GetLookupDialogService(Resources.ErtsOriginLookupTitle, Resources.ErtsOriginLookupDescription, UnLocationQueries.GetAirportOfOriginForErts());
        }

        /// <summary>
        /// Mirrors the origin lookup, using the ErtsDestination resources and
        /// GetAirportOfDestinationForErts for the rows.
        /// </summary>
        public RepositoryItem GetDestinationUnLocationLookup()
        {
            return GetLookupDialogService(Resources.ErtsDestinationLookupTitle, Resources.ErtsDestinationLookupDescription, UnLocationQueries.GetAirportOfDestinationForErts());
        }

        /// <summary>
        /// Builds a dialog-based UnLocation picker that displays IataPortCode and stores
        /// UnLocationID as the filter value. The dialog lists the IataPortCode and Name_ columns
        /// from the given query. The inherited PersistenceController and LookupDialogService are
        /// passed into the configuration.
        /// </summary>
        private RepositoryItem GetLookupDialogService(string title, string description, FensaFen.Persistence.Rdb.RdbQuery rdbQuery)
        {
            var configuration = new RepositoryItemLookupDialogConfiguration(
                EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
                EntityPropertyDescriptors.UnLocation.UnLocationID.Name,
                title,
                description,
                rdbQuery,
                new List<string> { EntityPropertyDescriptors.UnLocation.IataPortCode.Name, EntityPropertyDescriptors.UnLocation.Name_.Name },
                PersistenceController,
                LookupDialogService);

            // GoodsOnHandQueryEditorFilterFields passes this same grid builder name to
            // GetUnLocationLookup, so both editors name the same grid.
            configuration.GridBuilderName = "grid://UnLocationLookupCodeGrid";

            // Each call creates a new configuration and item, so origin and destination get
            // separate instances.
            return new RepositoryItemLookupDialog(configuration);
        }
    }
}
