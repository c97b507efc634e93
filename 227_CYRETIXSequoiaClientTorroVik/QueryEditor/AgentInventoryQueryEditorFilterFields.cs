/*
 * Builds the list of fields a user can filter agent inventory records by, each pairing a data
 * column with the editor used to enter its value and a clause class that selects the kind of
 * condition. The constructor hands its services to the base class and then fills
 * FilterFieldDefinitions once, so the list's order is the order of the Add calls below. Most
 * entries reuse lookups from the edit control repository. AddDateTimeLookup adds two date fields
 * built from caption and property path. GetInventoryStatusLookup builds the one lookup made here,
 * bound to a query over all inventory statuses.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryEditor
{
    internal class AgentInventoryQueryEditorFilterFields : QueryEditorFilterFields
    {
        #region Methods

        /// <summary>
        /// The four arguments pass straight to the base constructor, which runs first in C#, so
        /// base members such as EditControlRepository and PersistenceController are reached only
        /// after it has had its arguments.
        /// </summary>
        internal AgentInventoryQueryEditorFilterFields(IQueryEditorEditControlRepository editControlRepository, 
            IPersistenceControllerService persistenceControllerService, 
            ILookupDialogService lookupDialogService,
            Type validationType)
            : base(editControlRepository,persistenceControllerService,lookupDialogService,validationType)
        {
            // Filling the list here means every instance has its full field set as soon as it is
            // constructed; calling it again would add each definition a second time.
            SetSelectableFields();
        }

        private void SetSelectableFields()
        {
            // Boolean columns use the shared true/false lookup with the Generic clause class, so
            // the value is picked from a list rather than typed; the same pairing recurs for
            // IsPreArrival and IsMaster.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.Status2SetEntityColumn,
                                                                 EditControlRepository.GetTrueFalseLookup(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.ShedIDEntityColumn,
                                                                 EditControlRepository.GetShedLookup(),
                                                                 FilterColumnClauseClass.Generic));
            // Free-text columns get a plain text editor with the String clause class, which keeps
            // them apart from the ID and numeric fields below.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.AirWaybillHouseEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.AirWaybillSplitReferenceEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));
            // This date field and the flight date below go through AddDateTimeLookup, which takes
            // its property path from ListAgentInventoryViewObjectDataRow instead of
            // AgentInventoryDataRow, and its caption from resources.
            AddDateTimeLookup(Resources.CustomFolderStatus1Caption,
                              ListAgentInventoryViewObjectDataRow.Status1SetEntityColumn.ColumnName);
            // Counts and weight use a spin editor with the Generic clause class, so the user
            // enters a number.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.PiecesExpectedEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.PiecesRecievedEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.GrossWeightEntityColumn,
                                                                 new RepositoryItemSpinEdit(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.GoodsDescriptionEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));
            // Origin and destination each make their own GetUnLocationLookup call with the same
            // grid argument, so each field is given whatever that call returns rather than sharing
            // one variable.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.OriginLocationIDEntityColumn,
                                                                 EditControlRepository.GetUnLocationLookup("grid://UnLocationLookupCodeGrid"),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.DestinationLocationIDEntityColumn,
                                                                 EditControlRepository.GetUnLocationLookup("grid://UnLocationLookupCodeGrid"),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.FlightNumberEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));
            AddDateTimeLookup(Resources.CustomFolderFlightDateCaption,
                              ListAgentInventoryViewObjectDataRow.FlightDateEntityColumn.ColumnName);
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.NominatedAgentIDEntityColumn,
                                                                 EditControlRepository.GetAgentLookup(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.CustomsStatusIDEntityColumn,
                                                                 EditControlRepository.GetCustomsStatusLookup(),
                                                                 FilterColumnClauseClass.Generic));
            // Inventory status is the only lookup built in this class, not taken from the edit
            // control repository.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.InventoryStatusIDEntityColumn,
                                                                 GetInventoryStatusLookup(),
                                                                 FilterColumnClauseClass.Generic));
            // StatusTime and CcsCreationTime below use a date editor with the Generic clause
            // class, unlike the two unbound date fields, which use the DateTime clause class.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.StatusTimeEntityColumn,
                                                                 new RepositoryItemDateEdit(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.AirWaybillMasterEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.CarrierIDEntityColumn,
                                                                 EditControlRepository.GetAirCarrierCodeLookup(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.CcsCreationTimeEntityColumn,
                                                                 new RepositoryItemDateEdit(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.AirWaybillPrefixEntityColumn,
                                                                 new RepositoryItemTextEdit(),
                                                                 FilterColumnClauseClass.String));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.IsPreArrivalEntityColumn,
                                                                 EditControlRepository.GetTrueFalseLookup(),
                                                                 FilterColumnClauseClass.Generic));
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.IsMasterEntityColumn,
                                                                 EditControlRepository.GetTrueFalseLookup(),
                                                                 FilterColumnClauseClass.Generic));
            // The last field added; a new field placed after this line ends up at the end of
            // FilterFieldDefinitions.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(AgentInventoryDataRow.SdcCodeIDEntityColumn,
                                                                 EditControlRepository.GetSdcCodeLookup(),
                                                                 FilterColumnClauseClass.Generic));
        }

        /// <summary>
        /// Wraps a column that is not taken from an entity column object in an UnboundFilterColumn,
        /// so the caption and the property path are supplied separately; the declared column type
        /// is string while the editor and clause class are for dates.
        /// </summary>
        private void AddDateTimeLookup(string columnCaption, string propertyPath)
        {
            // The two-argument FilterFieldDefinition constructor is used here because the unbound
            // column already carries its editor and clause class.
            FilterFieldDefinitions.Add(new FilterFieldDefinition(
                                           new UnboundFilterColumn(columnCaption,
                                                                   propertyPath,
                                                                   typeof(string),
                                                                   new RepositoryItemDateEdit(),
                                                                   FilterColumnClauseClass.DateTime)));
        }

        /// <summary>
        /// Builds a drop-down that shows each status's description but stores its InventoryStatusID
        /// as the filter value, so conditions compare IDs.
        /// </summary>
        private RepositoryItemLookUpEdit GetInventoryStatusLookup()
        {
            // DisableTextEditor stops typing in the box, so a value can only be chosen from the
            // list. The data source starts with just the persistence controller's null
            // InventoryStatus entity, giving the editor one row before anything is loaded.
            var rilEdit = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.InventoryStatus.Description_.Name,
                ValueMember = EntityPropertyDescriptors.InventoryStatus.InventoryStatusID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor,
                DataSource = new BindableList<InventoryStatus> { PersistenceController.GetNullEntity<InventoryStatus>() }
            };
            // One description column, 500 wide, sorted ascending, so statuses appear
            // alphabetically by description.
            rilEdit.Columns.Add(new LookUpColumnInfo(EntityPropertyDescriptors.InventoryStatus.Description_.Name, 500) { SortOrder = ColumnSortOrder.Ascending });
            // Hands the editor, a query over the whole InventoryStatus type and the persistence
            // controller to the list loader; the query has no conditions, so no status is excluded
            // by it.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<InventoryStatus>(rilEdit, 
                new RdbQuery(typeof(InventoryStatus)), 
                PersistenceController);
            // The editor is returned unattached; the caller places it in a FilterFieldDefinition.
            return rilEdit;
        }
        #endregion
    }
}
