using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ListService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ListService;
using Omu.ValueInjecter;
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using Service_Contracts_CustomsWarehousingService_ServiceContracts_ICustomsWarehousingService = CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts.ICustomsWarehousingService;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
	public partial class CustomsWarehousingService : Service_Contracts_CustomsWarehousingService_ServiceContracts_ICustomsWarehousingService
	{
		/// <summary>
		/// Update removal data for export declaration
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public UpdateStockRemovalResponse UpdateStockRemoval( UpdateStockRemovalRequest request )
		{
			var stockRemovalData = request.StockRemoval.ToData();

			var existingStockRemoval = m_CustomsWarehousingDataProvider.GetStockRemoval( stockRemovalData.StockRemovalId );
			if ( existingStockRemoval == null )
			{
				Logger.Error( x => x.Message( "No stock removal found in database for ID [{0}]", stockRemovalData.StockRemovalId ) );
				throw new InvalidOperationException("Removal record does not exist");
			}

			//map the stock item id from original record
			stockRemovalData.StockItemId = existingStockRemoval.StockItemId;
			
			//get the cpc code for the new record
			var cpcCode = m_LookupService.GetSingleLookup<ICpcCodeLookup>( "Code = '{0}'", stockRemovalData.CustomsProcedureCode );

			//set export properties
			new StockRemovalExportPropertyMapper().SetRemovalExportProperties( cpcCode, stockRemovalData );

			// declaration update will be pushed asynchronously
			// so cannot rely on status to have been updated when querying stock items/removals below

			//if the cpc code is import. meaning C10, then and movement state is removed
			//we can not know which removal to assign to declaration id

			if ( cpcCode.IsImport )
				if (stockRemovalData.RemovalState == StockRemovalState.Finalised.ToId() ||
					stockRemovalData.RemovalState == StockRemovalState.Finalised.ToId())
				{
					//if there is no declaration assigned we know that the declaration is not assigned
					if ( !stockRemovalData.DeclarationId.HasValue )
						stockRemovalData.RemovalState = StockRemovalState.AwaitingExportDetails.ToId();
				}

			m_CustomsWarehousingDataProvider.UpdateStockRemoval( stockRemovalData );

			UpdateParentStockItem( stockRemovalData );

			var stockRecordItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>( stockRemovalData.StockItemId );
			var stockItemIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity( stockRecordItem );

			//multicast publish update so that Client stock item UI's get updated
			m_PublisherServiceProxy.PublishMessage( "multicast", "stockItemUpdated", stockItemIdentifier.BinarySerializeObject() );
			
			return new UpdateStockRemovalResponse();
		}

		/// <summary>
		/// Gets the stock removal record associated with declaration
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public GetRemovalsAssociatedToDeclarationResponse GetRemovalsAssociatedToDeclaration( GetRemovalsAssociatedToDeclarationRequest request )
		{
			var getRemovalsResponse = new GetRemovalsAssociatedToDeclarationResponse();
			var stockHeaderData = m_CustomsWarehousingDataProvider.GetRemovalsAssociatedToDeclaration( request.EntityIdentifier.EntityId );

			if ( stockHeaderData != null )
				getRemovalsResponse.StockRecord = stockHeaderData.ToDto( m_DomainEntitiesProvider, m_LookupServerService, m_LookupService );
			
			return getRemovalsResponse;
		}

		/// <summary>
		/// Recalculates removals associated with declaration and sets finalised flag on all removals that are needed for declaration processing
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public FinaliseRemovalsAssociatedToDeclarationResponse FinaliseRemovalsAssociatedToDeclaration( FinaliseRemovalsAssociatedToDeclarationRequest request )
		{
			try
			{
				Logger.Debug( "Setting removals to 'finalised'" );

				var declarationIdentifier = request.EntityIdentifier.ToDomain( m_DomainEntitiesProvider );
				var stockHeaderData = m_CustomsWarehousingDataProvider.GetRemovalsAssociatedToDeclaration( declarationIdentifier.Id );

				if ( stockHeaderData == null )
					return new FinaliseRemovalsAssociatedToDeclarationResponse();

				var stockRemovalIds = stockHeaderData.StockItems.SelectMany( x => x.StockRemovals.Select( y => y.StockRemovalId ) ).ToList();

				Logger.Debug( "Invoking data provider to set finalised on removals" );

				//if we have received this message it is not necessary to check for deleted declarations
				//that is only required for C10 (Import) cpc code's whose declaration can be deleted after having been imported
				m_CustomsWarehousingDataProvider.SetFinalisedOnRemovals( stockRemovalIds, request.FinalisedTime, null );

				Logger.Debug( "Sending update messages..." );

				//send message to finalised value (GUI changes)
				foreach ( var stockItem in stockHeaderData.StockItems )
				{
					//get new domain entity (as updated by data provider)
					var stockItemEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>( stockItem.StockItemId );
					
					//get the identifier
					var identifer = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity( stockItemEntity );

					//publish the updates
					m_PublisherServiceProxy.MultiCastPublish( "stockItemUpdated", identifer );
				}

				return new FinaliseRemovalsAssociatedToDeclarationResponse();
			}
			catch ( Exception ex )
			{
				Logger.Error( x => x.Message( "An unexpected exception occured when finalising removals" ).Exception( ex ) );
				throw;
			}
		}

		/// <summary>
		/// Unlinks the removals from declaration.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public UnlinkRemovalsFromDeclarationResponse UnlinkRemovalsFromDeclaration( UnlinkRemovalsFromDeclarationRequest request )
		{
			try
			{
				Logger.Debug( x => x.Message( "About to call CustomsWarehousingDataProvider to UnlinkRemovalsFromDeclaration for declaration with ID: [{0}]", request.DeclarationIdentifier.EntityId ) );

				var stockHeaderData = m_CustomsWarehousingDataProvider.GetRemovalsAssociatedToDeclaration( request.DeclarationIdentifier.EntityId );
				if ( stockHeaderData == null )
					return new UnlinkRemovalsFromDeclarationResponse();
				
				//perform unlink and persist 
				m_CustomsWarehousingDataProvider.UnlinkRemovalsFromDeclaration( request.DeclarationIdentifier.ToDomain( m_DomainEntitiesProvider ) );

				//foreach stock item publish a stock item update
				foreach ( var stockItemData in stockHeaderData.StockItems )
				{
					var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>( stockItemData.StockItemId );

					//multicast publish for client
					m_PublisherServiceProxy.MultiCastPublish( "stockItemUpdated", m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity( entity ) );
				}

				//remove declaration from declaration awaiting clearance list
				if ( ListServiceClient.RemoveFromCache( request.DeclarationIdentifier.ToDomain( m_DomainEntitiesProvider ), new DeclarationAwaitingAcceptanceListItemDto() ) )
				{
					Logger.Debug( x => x.Message( "Removed Declaration with ID [{0}] from DeclarationsAwaitingAcceptanceList", request.DeclarationIdentifier.EntityId ) );

					//multicast publish for client
					m_PublisherServiceProxy.MultiCastPublish( "declarationDeleted", request.DeclarationIdentifier );
				}

				return new UnlinkRemovalsFromDeclarationResponse();
			}
			catch ( Exception ex )
			{
				Logger.Error( x => x.Message( "An unexpected exception occured when UnlinkRemovalsFromDeclaration " ).Exception( ex ) );
				throw;
			}
		}

		/// <summary>
		/// Gets the duty vat liability report.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public GetDutyVatLiabilityReportResponse GetDutyVatLiabilityReport( GetDutyVatLiabilityReportRequest request )
		{
			var response = new GetDutyVatLiabilityReportResponse();

			Logger.Debug( x => x.Message( string.Format( "Processing request to retrieve Duty/VAT Liability report rows for {0} Stock item IDs", request.StockItemIds.Count ) ) );

			// Get the record from the data provider
			var rows = m_CustomsWarehousingDataProvider.GetDutyVatLiabilityReportRows( request.StockItemIds );

			// Calculate duty/vat liability for each row
			new DutyVatLiabilityReportRowCalculator( m_ServiceClientFactory, m_LookupService, m_DomainEntitiesProvider ).SetDutyVatLiabilityValues( rows );

			foreach ( var row in rows )
				response.ReportRows.Add( row.ToDto() );

			return response;
		}

		/// <summary>
		/// Gets the audit report.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public GetAuditReportResponse GetAuditReport( GetAuditReportRequest request )
		{
			var response = new GetAuditReportResponse();

			Logger.DebugFormat( "About to call customswarehousing dataprovider to retrieve Audit Report Data records for stock header id {0}", request.StockHeaderIdentifier.EntityId );
			var auditReportData = m_CustomsWarehousingDataProvider.GetAuditReportData( request.StockHeaderIdentifier.EntityId );
		
			if ( auditReportData == null || !auditReportData.Any() )
				return response;

			ClearRedundantItemLevelValuesInAuditReportRows( auditReportData );
			
			foreach ( var reportData in auditReportData.OrderBy( x => x.StockLotNumber ).ThenByDescending( x => x.QuantityIntoWarehouse ) )
			{
				var rowDto = new AuditReportRowDto();
				rowDto.InjectFrom( reportData );

				response.AuditReportRows.Add( rowDto );
			}
			return response;
		}

		/// <summary>
		/// Creates the stock record.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		/// <exception cref="SystemUnavailableFaultException">Thrown if the Customs Warehouse system is not available</exception>
		public CreateDutyPaidStockRecordResponse CreateDutyPaidStockRecord( CreateDutyPaidStockRecordRequest request )
		{
			var response = new CreateDutyPaidStockRecordResponse();

			var stockRecord = request.StockRecord.ToDomain( m_DomainEntitiesProvider );
			
			Logger.Debug( "About to Validate stock record" );
			ValidateStockRecord( stockRecord );

			MapAssociatedStockItemToLookups( stockRecord.StockItems );
			
			Logger.Debug( "About to create stock record" );
			var data = stockRecord.ToData( m_LookupServerService, m_Credential );
			var newStockRecord = m_CustomsWarehousingDataProvider.CreateStockRecord( data );
			
			Logger.Debug( x => x.Message( "New Stock Record created with ID: [{0}]", newStockRecord.StockHeaderId ) );

			return response;
		}
	}
}
