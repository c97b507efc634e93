/*
 * Builds the list of filter fields that the query editor offers for shipment lists. Each field
 * ties a caption to a shipment row column, an editor and a filter clause class. The constructor
 * calls SetSelectableFields once, and that appends one FilterFieldDefinition per column, in the
 * order listed, to the inherited FilterFieldDefinitions collection. It picks a helper by column
 * kind: text, number, date, UN location, or a drop-down over shipment type or category that the
 * list loader fills from an unrestricted query on that entity.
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
    internal class ShipmentListQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal ShipmentListQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository,
            IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService,
            Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            // Runs in the constructor body, after the base constructor has taken the repository
            // and persistence controller that the helpers rely on.
            SetSelectableFields();
        }
        private void SetSelectableFields()
        {
            // Type and category filter their ID columns, so a chosen drop-down row supplies an ID
            // while the user sees its description.
            AddShipmentTypeLookup(Resources.ShipmentTypeColumnCaption,
                ShipmentDataRow.ShipmentTypeIDEntityColumn);
            AddStringLookup(Resources.ShipmentReferenceColumnCaption,
                ShipmentDataRow.ShipmentReferenceEntityColumn);
            AddShipmentCategoryLookup(Resources.ShipmentCategoryColumnCaption,
                ShipmentDataRow.ShipmentCategoryIDEntityColumn);
            AddUnLocationLookup(Resources.ShipmentOriginColumnCaption,
                ShipmentDataRow.OriginUnLocationIDEntityColumn);
            AddUnLocationLookup(Resources.ShipmentDestinationColumnCaption,
                ShipmentDataRow.DestinationUnLocationIDEntityColumn);
            AddNumericLookup(Resources.ShipmentPackagesColumnCaption,
                ShipmentDataRow.PackagesEntityColumn);
            AddNumericLookup(Resources.ShipmentGrossWeightColumnCaption,
                ShipmentDataRow.GrossWeightEntityColumn);
            AddStringLookup(Resources.ShipmentGoodsDescriptionColumnCaption,
                ShipmentDataRow.GoodsDescriptionEntityColumn);
            // Only the column name string is passed, because the date helper keys its unbound
            // filter column by name.
            AddDateTimeLookup(Resources.ShipmentVoyageDateColumnCaption,
                ShipmentDataRow.ShipmentDateEntityColumn.ColumnName);
            AddStringLookup(Resources.ShipmentHouseColumnCaption,
                ShipmentDataRow.HouseEntityColumn);
            AddStringLookup(Resources.ShipmentMasterColumnCaption,
                ShipmentDataRow.MasterEntityColumn);
            AddStringLookup(Resources.ShipmentMasterUcrColumnCaption,
                ShipmentDataRow.MasterUcrEntityColumn);
            AddStringLookup(Resources.ShipmentVesselNameColumnCaption,
                ShipmentDataRow.VesselEntityColumn);
            AddStringLookup(Resources.ShipmentVoyageColumnCaption,
                ShipmentDataRow.VoyageEntityColumn);
        }
        /// <summary>
        /// Creates an UnboundFilterColumn with a date editor and the DateTime clause class,
        /// declaring its data type as string, and wraps it in a FilterFieldDefinition.
        /// </summary>
        private void AddDateTimeLookup(string columnCaption, string propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                new DevExpress.XtraEditors.Filtering.UnboundFilterColumn(columnCaption, propertyPath, typeof(string),
                    new RepositoryItemDateEdit(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.DateTime)));
        }
        private void AddShipmentCategoryLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath,
                GetShipmentCategoryLookup(), DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        private void AddShipmentTypeLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, GetShipmentTypeLookup(),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Takes the UN location editor from the edit-control repository under the given grid
        /// identifier; origin and destination share it.
        /// </summary>
        private void AddUnLocationLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath,
                EditControlRepository.GetUnLocationLookup("grid://UnLocationLookupCodeGrid"),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Numeric fields get a spin editor for entering the value and are paired with the Lookup
        /// clause class.
        /// </summary>
        private void AddNumericLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, new RepositoryItemSpinEdit(),
              DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup));
        }

        /// <summary>
        /// Free-text fields get a plain text editor and the String clause class.
        /// </summary>
        private void AddStringLookup(string columnCaption, FensaFen.Persistence.EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, new RepositoryItemTextEdit(),
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String));
        }

        /// <summary>
        /// Returns a read-only drop-down that displays the category description and yields
        /// ShipmentCategoryID, the value compared against the ID column.
        /// </summary>
        private RepositoryItemLookUpEdit GetShipmentCategoryLookup()
        {
            // Typing is disabled, so choices come only from the list. The data source starts with
            // just the null entity until the loader supplies rows.
            var lookup = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.ShipmentCategory.Description_.Name,
                ValueMember = EntityPropertyDescriptors.ShipmentCategory.ShipmentCategoryID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new FensaFen.Util.BindableList<ShipmentCategory> { PersistenceController.GetNullEntity<ShipmentCategory>() }
            };

            // A single visible column, 500 wide, sorted ascending by description.
            lookup.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.ShipmentCategory.Description_.Name, 500)
            { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            // Gives the list loader this editor, an RdbQuery over the whole ShipmentCategory type,
            // and the persistence controller.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ShipmentCategory>(lookup,
                new RdbQuery(typeof(ShipmentCategory)), PersistenceController);

            return lookup;
        }
        /// <summary>
        /// Same construction as the category drop-down, over ShipmentType: it shows the description
        /// and returns ShipmentTypeID.
        /// </summary>
        private RepositoryItemLookUpEdit GetShipmentTypeLookup()
        {
            var lookup = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.ShipmentType.Description_.Name,
                ValueMember = EntityPropertyDescriptors.ShipmentType.ShipmentTypeID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new FensaFen.Util.BindableList<ShipmentType> { PersistenceController.GetNullEntity<ShipmentType>() }
            };

            lookup.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.ShipmentType.Description_.Name, 500)
            { SortOrder = DevExpress.Data.ColumnSortOrder.Ascending });

            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ShipmentType>(lookup,
                new RdbQuery(typeof(ShipmentType)), PersistenceController);

            return lookup;
        }
    }

}
