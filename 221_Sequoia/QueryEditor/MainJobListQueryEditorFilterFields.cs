/*
 * Builds the list of fields a user can filter on in the main job list query editor. The
 * constructor hands its services to the base class and then calls SetSelectableFields, which
 * registers ten fields, in a fixed order, into the inherited FilterFieldDefinitions. Each Add
 * helper pairs a caption and a job-header column with an editor item and a clause class: a date
 * editor, a spin editor, a text editor, an editor from EditControlRepository, or a job type lookup
 * built here. The job type lookup is the only editor that loads data itself, through a query bound
 * to its popup.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.Data.Filtering.Helpers;
using FensaFen.Persistence;
using DevExpress.XtraEditors.Filtering;
using CYRETIX.Sequoia.Client.Job.Properties;
using DevExpress.XtraEditors.Repository;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.QueryEditor
{
    internal class MainJobListQueryEditorFilterFields : QueryEditorFilterFields
    {
        internal MainJobListQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService, Type validationType)
            : base(editControlRepository, persistenceControllerService, lookupDialogService, validationType)
        {
            // Fields are registered once, when the object is constructed, so the set is fixed for
            // the instance's lifetime.
            SetSelectableFields();
        }

        /// <summary>
        /// The call order here is the order in which definitions are appended to
        /// FilterFieldDefinitions.
        /// </summary>
        private void SetSelectableFields()
        {
            // Local Creation
            AddDateTimeLookup(Resources.JobListGridBuilderLocalCreationColumnCaption, EntityPropertyDescriptors.JobHeader.CreatedOn.Name);
            // Job Type ID
            AddJobTypeLookup(Resources.JobListGridBuilderJobTypeColumnCaption, ListJobHeaderViewObjectDataRow.JobTypeIDEntityColumn);
            // Job Reference
            AddStringLookup(Resources.JobListGridBuilderReferenceColumnCaption, ListJobHeaderViewObjectDataRow.JobReferenceEntityColumn);
            // Customer Name
            AddStringLookup(Resources.JobListGridBuilderCustomerNameColumnCaption, ListJobHeaderViewObjectDataRow.CustomerNameEntityColumn);
            // Origin UnLocation
            AddUnLocationLookup(Resources.JobListGridBuilderOriginColumnCaption, ListJobHeaderViewObjectDataRow.OriginUnLocationIDEntityColumn);
            // Destination Unlocation
            AddUnLocationLookup(Resources.JobListGridBuilderDestinationColumnCaption, ListJobHeaderViewObjectDataRow.DestinationUnLocationIDEntityColumn);
            // Packages
            AddNumericLookup(Resources.JobListGridBuilderPackagesColumnCaption, ListJobHeaderViewObjectDataRow.PackagesEntityColumn);
            // Gross Weight
            AddNumericLookup(Resources.JobListGridBuilderGrossWeightColumnCaption, ListJobHeaderViewObjectDataRow.GrossWeightEntityColumn); 
            // Consignor
            AddStringLookup(Resources.JobListGridBuilderConsignorColumnCaption, ListJobHeaderViewObjectDataRow.ConsignorNameEntityColumn);
            // Consignee
            AddStringLookup(Resources.JobListGridBuilderConsigneeColumnCaption, ListJobHeaderViewObjectDataRow.ConsigneeNameEntityColumn);
        }

        /// <summary>
        /// Unlike the other helpers, this wraps an UnboundFilterColumn keyed by a property name
        /// string rather than passing an EntityColumn directly.
        /// </summary>
        private void AddDateTimeLookup(string columnCaption, string propertyPath)
        {
            // Created On
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                new UnboundFilterColumn(columnCaption, propertyPath, typeof(string), new RepositoryItemDateEdit(), FilterColumnClauseClass.DateTime)));
        }

        private void AddJobTypeLookup(string columnCaption, EntityColumn propertyPath)
        {
            // The job type editor is built anew for each call, so each definition owns its own
            // lookup and query binding.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                columnCaption, propertyPath, GetJobTypeLookup(), FilterColumnClauseClass.Lookup
            ));
        }

        private void AddUnLocationLookup(string columnCaption, EntityColumn propertyPath)
        {
            // The editor comes from the shared EditControlRepository, keyed by the grid identifier
            // string, so origin and destination use the same kind of lookup.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                columnCaption, propertyPath, EditControlRepository.GetUnLocationLookup("grid://UnLocationLookupCodeGrid"), FilterColumnClauseClass.Lookup
            ));
        }

        private void AddNumericLookup(string columnCaption, EntityColumn propertyPath)
        {
            // A spin editor limits input to numbers for columns such as packages and gross weight.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                columnCaption, propertyPath, new RepositoryItemSpinEdit(), FilterColumnClauseClass.Lookup
            ));
        }

        private void AddStringLookup(string columnCaption, EntityColumn propertyPath)
        {
            // A plain text editor with the String clause class, used for reference and party-name
            // columns.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                columnCaption, propertyPath, new RepositoryItemTextEdit(), FilterColumnClauseClass.String
            ));
        }

        private RepositoryItemLookUpEdit GetJobTypeLookup()
        {
            // Read-only with the text editor disabled, so a value can only be chosen from the
            // list. Display and value members map the shown description to the stored JobTypeID.
            var jobTypeLookup = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.JobType.Description_.Name,
                ValueMember = EntityPropertyDescriptors.JobType.JobTypeID.Name,
                TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor,
                DataSource = new FensaFen.Util.BindableList<JobType>
                {
                    PersistenceController.GetNullEntity<JobType>()
                }
            };
            // A single description column, 500 wide, sorted ascending so entries appear
            // alphabetically.
            jobTypeLookup.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(EntityPropertyDescriptors.JobType.Description_.Name, 500)
            {
                SortOrder = DevExpress.Data.ColumnSortOrder.Ascending
            });

            //iniialize the lookupedit
            var jobTypeQuery = new FensaFen.Persistence.Rdb.RdbQuery(typeof(JobType));
            // Binds the JobType query, which has no clauses added here, to the popup so the list
            // is filled from the persistence controller. Until then the data source holds only the
            // null JobType entity.
            Client.Infrastructure.DevForce.QueryEditor.Controls.RepositoryItemLookUpEditListLoader.BindQueryPopUp<JobType>(jobTypeLookup, jobTypeQuery, PersistenceController);
            return jobTypeLookup;
        }
    }
}
