/*
 * Builds the edit controls that the query editor uses for filter values. A true/false combo box
 * covers booleans. Reference fields use one of two controls: a lookup dialog item, whose
 * configuration names the display and value members, dialog texts, query and searchable columns,
 * or a read-only in-place lookup list. The in-place list is seeded with one null entity and filled
 * from the database when its popup opens. All data access goes through the shared persistence
 * controller taken from the service at construction, together with the lookup dialog service.
 */
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
    public class QueryEditorEditControlRepository : IQueryEditorEditControlRepository
    {
        #region Properties

        #region IEditControlRepository

        /// <summary>
        /// Taken once in the constructor; every item this repository builds shares this controller.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        #endregion

        #endregion

        #region Public Constructors

        public QueryEditorEditControlRepository( IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService )
        {
            PersistenceController = persistenceControllerService.GetSharedPersistenceController();
            LookupDialogService = lookupDialogService;
        }

        #endregion

        #region IEditControlRepository Members

        public RepositoryItem GetTrueFalseLookup()
        {
            // The items are boxed bool values, not strings.
            var booleanRepositoryItemLookupEdit = new RepositoryItemComboBox();
            booleanRepositoryItemLookupEdit.Items.Add( true );
            booleanRepositoryItemLookupEdit.Items.Add( false );
            return booleanRepositoryItemLookupEdit;
        }

        public RepositoryItem GetUnLocationLookup( string gridBuilderName )
        {
            // Shows the location name, stores its ID, and lets the dialog filter on code, IATA
            // port code and name.
            var repositoryItemLookupDialogConfiguration = new RepositoryItemLookupDialogConfiguration(
                EntityPropertyDescriptors.UnLocation.Name_.Name,
                EntityPropertyDescriptors.UnLocation.UnLocationID.Name,
				Resources.UnLocationlookupDialogTitle,
				Resources.UnLocationlookupDialogDescription,
                UnLocationQueries.GetAllUnLocations(),
                new List<string>
					{
                    EntityPropertyDescriptors.UnLocation.Code.Name,
                    EntityPropertyDescriptors.UnLocation.IataPortCode.Name,
                    EntityPropertyDescriptors.UnLocation.Name_.Name
					}, PersistenceController, LookupDialogService );
            
            // This is the only factory here that sets a grid builder name; the presenter passes it
            // to the dialog only when it is not empty.
            repositoryItemLookupDialogConfiguration.GridBuilderName = gridBuilderName;
            
            return new RepositoryItemLookupDialog( repositoryItemLookupDialogConfiguration );
        }

		public RepositoryItem GetCustomsStatusLookup()
        {
            // Text entry is disabled and the item is read-only; the item shows the code and keeps
            // the ID as its value.
            var repositoryItemLookUpEdit = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.CustomsStatus.Code.Name,
                ValueMember = EntityPropertyDescriptors.CustomsStatus.CustomsStatusID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor
            };

            // The single null entity is the placeholder that the popup loader recognises by a
            // count of one, so no real rows are fetched until the popup opens.
            repositoryItemLookUpEdit.DataSource = new BindableList<CustomsStatus> { PersistenceController.GetNullEntity<CustomsStatus>() };
            // The code column is 150 wide and the description column 500 wide, both sorted
            // ascending.
            repositoryItemLookUpEdit.Columns.Add( new LookUpColumnInfo( EntityPropertyDescriptors.CustomsStatus.Code.Name, QueryEditorFieldsResources.Code, 150 ){SortOrder = ColumnSortOrder.Ascending} );
            repositoryItemLookUpEdit.Columns.Add( new LookUpColumnInfo( EntityPropertyDescriptors.CustomsStatus.Description_.Name, QueryEditorFieldsResources.Description, 500 ){SortOrder = ColumnSortOrder.Ascending} );
            // The query built from the entity type alone runs when the popup opens and replaces
            // the placeholder list.
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<CustomsStatus>( repositoryItemLookUpEdit, new RdbQuery( typeof ( CustomsStatus ) ), PersistenceController );

            return repositoryItemLookUpEdit;
        }

        public RepositoryItem GetAgentLookup()
        {
            // Shows the agent code, stores the agent ID, and offers code and agent name as filter
            // columns; no grid builder name is set.
            var configuration = new RepositoryItemLookupDialogConfiguration(
                EntityPropertyDescriptors.Agent.Code.Name,
                EntityPropertyDescriptors.Agent.AgentID.Name,
				Resources.AgentLookupTitle,
				Resources.AgentLookupDescription,
                AgentQueries.GetAllAgents(),
                new List<string>
                    {
                        EntityPropertyDescriptors.Agent.Code.Name,
                        EntityPropertyDescriptors.Agent.AgentName.Name
                    }, PersistenceController, LookupDialogService );

            return new RepositoryItemLookupDialog( configuration );

        }

        /// <summary>
        /// Displays and sorts by state description, with the state ID as the value.
        /// </summary>
        public RepositoryItem GetConsignmentStateLookup()
        {
            var repositoryItemLookUpEdit = new RepositoryItemLookUpEdit
            {
                ReadOnly = true,
                DisplayMember = EntityPropertyDescriptors.ConsignmentState.StateDescription.Name,
                ValueMember = EntityPropertyDescriptors.ConsignmentState.ConsignmentStateID.Name,
                TextEditStyle = TextEditStyles.DisableTextEditor
            };

            // Uses the same placeholder seeding and lazy loading as the customs status lookup,
            // with a single description column.
            repositoryItemLookUpEdit.DataSource = new BindableList<ConsignmentState> { PersistenceController.GetNullEntity<ConsignmentState>() };
            repositoryItemLookUpEdit.Columns.Add( new LookUpColumnInfo( EntityPropertyDescriptors.ConsignmentState.StateDescription.Name, QueryEditorFieldsResources.Description, 500 ) { SortOrder = ColumnSortOrder.Ascending } );
            RepositoryItemLookUpEditListLoader.BindQueryPopUp<ConsignmentState>( repositoryItemLookUpEdit, new RdbQuery( typeof ( ConsignmentState ) ), PersistenceController );

            return repositoryItemLookUpEdit;
        }

        public RepositoryItem GetShedLookup()
        {
            // Shows the shed name, stores the shed ID, and filters on code and name.
            var repositoryItemLookupDialogConfiguration = new RepositoryItemLookupDialogConfiguration(
                EntityPropertyDescriptors.Shed.Name_.Name,
                EntityPropertyDescriptors.Shed.ShedID.Name,
				Resources.ShedLookupDialogTitle,
				Resources.ShedLookupDialogDescription,
                ShedQueries.GetAllSheds(),
                new List<string>
					{
                        EntityPropertyDescriptors.Shed.Code.Name,
                        EntityPropertyDescriptors.Shed.Name_.Name
                    }, PersistenceController, LookupDialogService );

            var result = new RepositoryItemLookupDialog( repositoryItemLookupDialogConfiguration ); 
            return result;
        }

        public RepositoryItem GetAirCarrierCodeLookup()
        {
            // The code serves as the display member and also as a filter column, alongside the
            // carrier name.
            var repositoryItemLookupDialogConfiguration = new RepositoryItemLookupDialogConfiguration(
                EntityPropertyDescriptors.AirCarrier.Code.Name,
                EntityPropertyDescriptors.AirCarrier.AirCarrierID.Name,
				Resources.AircarrierLookupDialogTitle,
				Resources.AircarrierLookupDialogDescription,
                AirCarrierQueries.GetAllAirCarriers(),
                new List<string>
					{
                        EntityPropertyDescriptors.AirCarrier.Code.Name,
                        EntityPropertyDescriptors.AirCarrier.Name_.Name
                    }, PersistenceController, LookupDialogService );

            var result = new RepositoryItemLookupDialog( repositoryItemLookupDialogConfiguration );            
            return result;
        }

        public RepositoryItem GetSdcCodeLookup()
        {
            // There is only one filter column, the code, which is also the display member.
            var repositoryItemLookupDialogConfiguration = new RepositoryItemLookupDialogConfiguration(
                EntityPropertyDescriptors.SdcCode.Code.Name,
                EntityPropertyDescriptors.SdcCode.SdcCodeID.Name,
				Resources.SdcCodeLookupDialogTitle,
				Resources.SdcCodeLookupDialogDescription,
                SdcCodeQueries.GetAllSdcCodesQuery(),
                new List<string>
					{
                        EntityPropertyDescriptors.SdcCode.Code.Name,
                    }, PersistenceController, LookupDialogService );

            var result = new RepositoryItemLookupDialog( repositoryItemLookupDialogConfiguration );            
            return result;
        }

        #endregion
    }
}
