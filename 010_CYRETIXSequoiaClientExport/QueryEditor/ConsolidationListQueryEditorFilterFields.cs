/*
 * Builds the list of filter fields that the query editor offers for consolidation lists. Each
 * field pairs a caption with a column of the consolidation list view row, an editor and a filter
 * clause class. The constructor calls SetSelectableFields once, and that appends one
 * FilterFieldDefinition per column to the inherited FilterFieldDefinitions collection. It picks an
 * Add helper by the column's kind: text, date, UN location, or a drop-down over a reference
 * entity.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Export.QueryEditor
{
    internal class ConsolidationListQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal ConsolidationListQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository,
            IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService,
            Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            // The base constructor has already run with the repository and persistence arguments,
            // so the inherited EditControlRepository and PersistenceController used by the Add
            // helpers are in place by now.
            SetSelectableFields();
        }
        private void SetSelectableFields()
        {
            // Fields are appended in the order written here. Type, carrier and state filter their
            // ID columns through drop-downs, so the filter value is an ID while the user picks by
            // description or name.
            AddConsolidationTypeLookup(Resources.ConsolidationListTypeCaption,
                ListConsolidationViewObjectDataRow.ConsolidationTypeIDEntityColumn);
            AddStringLookup(Resources.ConsolidationListCategoryCaption,
                ListConsolidationViewObjectDataRow.CategoryDescriptionEntityColumn);
            AddStringLookup(Resources.ConsolidationListInternalRefCaption,
                ListConsolidationViewObjectDataRow.InternalReferenceEntityColumn);
            AddStringLookup(Resources.ConsolidationListMasterCaption,
                ListConsolidationViewObjectDataRow.MasterDocumentEntityColumn);
            AddStringLookup(Resources.ConsolidationListHouseCaption,
                ListConsolidationViewObjectDataRow.HouseDocumentEntityColumn);
            AddAirCarrierLookup(Resources.ConsolidationListCarrierCaption,
                ListConsolidationViewObjectDataRow.AirCarrierIDEntityColumn);
            AddStringLookup(Resources.ConsolidationListFlightVoyageCaption,
                ListConsolidationViewObjectDataRow.TransportIdentityEntityColumn);
            AddStringLookup(Resources.ConsolidationListVesselCaption,
                ListConsolidationViewObjectDataRow.VesselEntityColumn);
            // Date fields pass only the column name string, because AddDateTimeLookup builds an
            // unbound filter column keyed by that name rather than by an EntityColumn.
            AddDateTimeLookup(Resources.ConsolidationListDateCaption,
                ListConsolidationViewObjectDataRow.DepartureDateEntityColumn.ColumnName);
            AddUnLocationLookup(Resources.ConsolidationListOriginCaption,
                ListConsolidationViewObjectDataRow.OriginUnLocationIDEntityColumn);
            AddUnLocationLookup(Resources.ConsolidationListDestinationCaption,
                ListConsolidationViewObjectDataRow.DestinationUnLocationIdEntityColumn);
            AddDateTimeLookup(Resources.ConsolidationListCloseOutCaption,
                ListConsolidationViewObjectDataRow.CloseOutDateTimeEntityColumn.ColumnName);
            AddConsolidationStateLookup(Resources.ConsolidationListStateCaption,
                ListConsolidationViewObjectDataRow.ConsolidationStateIDEntityColumn);
            AddStringLookup(Resources.ConsolidationListConsolidationReferenceCaption,
                ListConsolidationViewObjectDataRow.ConsolidationReferenceEntityColumn);
        }
        /// <summary>
        /// Creates the DevExpress UnboundFilterColumn directly, with a date editor and the DateTime
        /// clause class, declares its data type as string, and wraps it in a FilterFieldDefinition.
        /// </summary>
        private void AddDateTimeLookup(string columnCaption, string propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(columnCaption, propertyPath, typeof(string),
                    new RepositoryItemDateEdit(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.DateTime)));
        }
        /// <summary>
        /// Each call builds a new state drop-down through GetConsolidationStateLookup, so no two
        /// fields share an editor instance.
        /// </summary>
        private void AddConsolidationStateLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath,
                GetConsolidationStateLookup(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        private void AddConsolidationTypeLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, GetConsolidationTypeLookup(),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Asks the edit-control repository for its UN location editor under the given grid
        /// identifier; origin and destination both use the same identifier.
        /// </summary>
        private void AddUnLocationLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath,
                EditControlRepository.GetUnLocationLookup("grid://UnLocationLookupCodeGrid"),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Free-text fields get a plain text editor and the String clause class, which offers
        /// string comparison operators.
        /// </summary>
        private void AddStringLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, new RepositoryItemTextEdit(),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
        }

        private void AddAirCarrierLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, GetAirCarrierLookup(),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Returns a read-only drop-down that shows the state description and yields
        /// ConsolidationStateID as its value, matching the ID column it filters.
        /// </summary>
        private RepositoryItemLookUpEdit GetConsolidationStateLookup()
        {
            // DisableTextEditor blocks typing, so values come only from the list. The data source
            // starts with just the null entity, so the list has exactly one entry until rows are
            // loaded.
            var lookup = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.ConsolidationState.Description_.Name,
                ValueMember = EntityPropertyDescriptors.ConsolidationState.ConsolidationStateID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new FensaFen.Util.BindableList<ConsolidationState> {PersistenceController.GetNullEntity<ConsolidationState>()}
            };

            // One visible column, 500 wide, sorted ascending by description.
            lookup.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.ConsolidationState.Description_.Name, 500)
            {SortOrder = DevExpress.Data.ColumnSortOrder.Ascending});

            // Passes the editor, an RdbQuery over the whole ConsolidationState type with no
            // criteria, and the persistence controller to the list loader.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ConsolidationState>(lookup,
                new RdbQuery(typeof(ConsolidationState)), PersistenceController);

            return lookup;
        }
        /// <summary>
        /// Same construction as the state drop-down, but over ConsolidationType: it shows the
        /// description and returns ConsolidationTypeID.
        /// </summary>
        private RepositoryItemLookUpEdit GetConsolidationTypeLookup()
        {
            var lookup = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.ConsolidationType.Description_.Name,
                ValueMember = EntityPropertyDescriptors.ConsolidationType.ConsolidationTypeID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new FensaFen.Util.BindableList<ConsolidationType> { PersistenceController.GetNullEntity<ConsolidationType>() }
            };

            lookup.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.ConsolidationType.Description_.Name, 500)
            { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ConsolidationType>(lookup,
                new RdbQuery(typeof(ConsolidationType)), PersistenceController);

            return lookup;
        }
        /// <summary>
        /// Same pattern over AirCarrier, except that it displays and sorts by the carrier's Name
        /// and returns AirCarrierID.
        /// </summary>
        private RepositoryItemLookUpEdit GetAirCarrierLookup()
        {
            var lookup = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.AirCarrier.Name_.Name,
                ValueMember = EntityPropertyDescriptors.AirCarrier.AirCarrierID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new FensaFen.Util.BindableList<AirCarrier> { PersistenceController.GetNullEntity<AirCarrier>() }
            };

            lookup.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.AirCarrier.Name_.Name, 500)
            { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            RepositoryItemLookUpEditListLoader.BindQueryPopUp<AirCarrier>(lookup,
                new RdbQuery(typeof(AirCarrier)), PersistenceController);

            return lookup;
        }
    }

}
