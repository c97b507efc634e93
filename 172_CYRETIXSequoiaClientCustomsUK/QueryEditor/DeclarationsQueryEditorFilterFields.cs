/*
 * Builds the list of fields that a declarations query editor lets the user filter on. Each field
 * pairs a caption from the resources with a column of the declaration list view and an editor
 * suited to the column's type. The constructor fills the inherited FilterFieldDefinitions once,
 * through a set of small Add helpers. Text, numeric and date fields get stock DevExpress editors.
 * Declaration type and status get read-only lookup editors whose lists are bound to queries
 * through PersistenceController, so the user picks a record and the filter compares its ID.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.QueryEditor
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
    using System.ComponentModel;
    using DevExpress.Data;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraEditors.Repository;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using FensaFen.Util;
    using FensaFen.Common;
    using CYRETIX.Sequoia.Server.Client;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Persistence;

    internal class DeclarationsQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal DeclarationsQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService, System.Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            // This is called after the base constructor has run, which matters because the type
            // and status lookups built below read the inherited PersistenceController.
            SetSelectableFields();
        }

        private void SetSelectableFields()
        {
            // Each call appends one definition, so the order of these calls is the order of
            // FilterFieldDefinitions. Each call keeps a caption and its column together, and
            // swapping either would label one column with another column's name.
            AddStringLookup(Resources.BadgeCodeColumnCaption, ListDeclarationViewObjectDataRow.BadgeCodeEntityColumn);
            AddDeclarationTypeLookup(Resources.DeclarationTypeColumnCaption, ListDeclarationViewObjectDataRow.DeclarationTypeIDEntityColumn);
            AddStringLookup(Resources.ConsigneeShortCodeColumnCaption, ListDeclarationViewObjectDataRow.ConsigneeShortCodeEntityColumn);
            AddStringLookup(Resources.ConsigneeNameColumnCaption, ListDeclarationViewObjectDataRow.ConsigneeNameEntityColumn);
            AddStringLookup(Resources.ConsignorShortCodeColumnCaption, ListDeclarationViewObjectDataRow.ConsignorShortCodeEntityColumn);
            AddStringLookup(Resources.ConsignorNameColumnCaption, ListDeclarationViewObjectDataRow.ConsignorNameEntityColumn);
            AddStringLookup(Resources.TraderReferenceColumnCaption, ListDeclarationViewObjectDataRow.TraderReferenceEntityColumn);
            AddStringLookup(Resources.TransportIdColumnCaption, ListDeclarationViewObjectDataRow.TransportIdentificationEntityColumn);
            AddDeclarationStatusLookup(Resources.DeclarationStatusColumnCaption, ListDeclarationViewObjectDataRow.DeclarationStatusIDEntityColumn);
            AddStringLookup(Resources.DeclarationUcrColumnCaption, ListDeclarationViewObjectDataRow.DeclarationUcrEntityColumn);
            AddStringLookup(Resources.MasterUcrColumnCaption, ListDeclarationViewObjectDataRow.MasterUcrEntityColumn);
            AddNumericLookup(Resources.TotalPackagesColumnCaption, ListDeclarationViewObjectDataRow.TotalPackagesEntityColumn);
            // The two date fields are passed a property name string rather than an EntityColumn,
            // because AddDateTimeLookup builds an UnboundFilterColumn from the name instead of
            // binding to the entity column.
            AddDateTimeLookup(Resources.AcceptanceTimeColumnCaption, EntityPropertyDescriptors.ListDeclarationViewObject.AcceptanceTime.Name);
            AddDateTimeLookup(Resources.CreatedOnColumnCaption, EntityPropertyDescriptors.ListDeclarationViewObject.CreatedOn.Name);
        }

        private void AddStringLookup(string columnCaption, EntityColumn propertyPath)
        {
            // This gives a free-text editor with the String clause class, so the filter offers the
            // operators DevExpress lists for string columns.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, new RepositoryItemTextEdit(), FilterColumnClauseClass.String));
        }

        private void AddNumericLookup(string columnCaption, EntityColumn propertyPath)
        {
            // This gives a spin editor with the Generic clause class; TotalPackages is the only
            // field added this way.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, new RepositoryItemSpinEdit(), FilterColumnClauseClass.Generic));
        }

        private void AddDateTimeLookup(string columnCaption, string propertyPath)
        {
            // Unlike the other helpers, this wraps an UnboundFilterColumn declared with type
            // string and identified by the property name in propertyPath. It pairs a date editor
            // with the DateTime clause class.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(new UnboundFilterColumn(columnCaption, propertyPath, typeof(string), new RepositoryItemDateEdit(), FilterColumnClauseClass.DateTime)));
        }

        private void AddDeclarationTypeLookup(string columnCaption, EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, GetDeclarationTypeLookup(), FilterColumnClauseClass.Generic));
        }

        private void AddDeclarationStatusLookup(string columnCaption, EntityColumn propertyPath)
        {
            FilterFieldDefinitions.Add(new FilterFieldDefinition(columnCaption, propertyPath, GetDeclarationStatusLookup(), FilterColumnClauseClass.Generic));
        }

        public RepositoryItem GetDeclarationTypeLookup()
        {
            // ReadOnly and DisableTextEditor stop the user from typing a value, so only an item
            // from the list can be chosen. ValueMember is the type's ID because the filter column
            // is DeclarationTypeIDEntityColumn, while the name is what is displayed. The data
            // source starts out holding only the null entity from PersistenceController.
            var repository = new RepositoryItemLookUpEdit()
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.DeclarationType.Name_.Name,
                ValueMember = EntityPropertyDescriptors.DeclarationType.DeclarationTypeID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new BindableList<DeclarationType> { PersistenceController.GetNullEntity<DeclarationType>() }
            };

            // The popup shows Code at width 160 and Name at width 500, and both columns are set to
            // sort ascending.
            repository.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.DeclarationType.Code.Name, Resources.Code, 160) { SortOrder = ColumnSortOrder.Ascending });
            repository.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.DeclarationType.Name_.Name, Resources.Name, 500) { SortOrder= ColumnSortOrder.Ascending});

            // This passes the editor, the persistence controller, and a query built from the
            // DeclarationType type alone, with no criteria added here, to the loader that binds
            // the popup list.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<DeclarationType>(repository, new RdbQuery(typeof(DeclarationType)), PersistenceController);

            return repository;
        }

        private RepositoryItem GetDeclarationStatusLookup()
        {
            // This is built like the declaration type lookup: selection only, the status ID as the
            // stored value to match DeclarationStatusIDEntityColumn, and the description as
            // display text. Its data source also holds only the null entity at first.
            var repository = new RepositoryItemLookUpEdit()
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.DeclarationStatus.Description_.Name,
                ValueMember = EntityPropertyDescriptors.DeclarationStatus.DeclarationStatusID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new BindableList<DeclarationStatus> { PersistenceController.GetNullEntity<DeclarationStatus>() }
            };

            // The popup has a single description column, width 500 and sorted ascending; unlike
            // the type lookup's columns, it is given no caption here.
            repository.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.DeclarationStatus.Description_.Name, 500) { SortOrder = ColumnSortOrder.Ascending });
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<DeclarationStatus>(repository, new RdbQuery(typeof(DeclarationStatus)), PersistenceController);

            return repository;
        }
    }
}
