namespace CYRETIX.Sequoia.CdsWorksheetService
{
	using System;
	using System.IO;
	using System.Linq;
	using System.ServiceModel;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Common.Domain.Entities;
	using CYRETIX.Sequoia.Common.Domain.Entities.UserAccounts;
	using CYRETIX.Sequoia.Common.Domain.Enum;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Server.Client;
	using CYRETIX.Sequoia.Server.Client.CdsService;
	using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
	using CYRETIX.Sequoia.Server.Client.PublicationService;
	using CYRETIX.Sequoia.Server.Client.UserService;
	using CYRETIX.Sequoia.Service.Common;
	using CYRETIX.Sequoia.Service.Common.FaultHandling;
	using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
	using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
	using DataContracts = CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
	using SequoiaCommon = CYRETIX.Sequoia.Common;
	using ClientLookup = CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using DataModel = CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds.Worksheet;
	using CYRETIX.Sequoia.Common.Domain.Entities.Deklaration;
	using Microsoft.Practices.Unity;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Validation;
	using CYRETIX.Sequoia.Common.Exception;
	using CYRETIX.Sequoia.Server.Client.FtpService;

	[WorkerThreadPoolBehavior]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	[ServiceBoundaryErrorHandler]
	public partial class CdsWorksheetService : ICdsWorksheetService
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ICdsWorksheetDataProvider m_WorksheetDataProvider;
		
		private readonly ISequoiaEntityLookupService m_LookupService;

		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ICdsWorksheetTranslatorFactory m_CdsWorksheetTranslatorFactory;
		private readonly IUnityContainer m_UnityContainer;
		private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private IUserServiceClient m_UserService;
		private PublisherServiceClient m_PublisherServiceClient;

        public CdsWorksheetService(IDomainEntitiesProvider domainEntitiesProvider, ICdsWorksheetDataProvider worksheetDataProvider, ISequoiaEntityLookupService lookupService,
								   IServiceClientFactory serviceClientFactory, ICdsWorksheetTranslatorFactory cdsWorksheetTranslatorFactory, IUnityContainer unityContainer )
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_WorksheetDataProvider = worksheetDataProvider;
			m_LookupService = lookupService;
			m_ServiceClientFactory = serviceClientFactory;
			m_CdsWorksheetTranslatorFactory = cdsWorksheetTranslatorFactory;
			m_UnityContainer = unityContainer;

        }

        private ICustomsTariffServiceClient TariffServiceClient
		{
			get { return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsTariffServiceClient>()); }
		}

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get
			{
				if (m_CdsDeclarationServiceClient == null)
				{
					m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
					m_CdsDeclarationServiceClient.Credential = GetCredentialFromOperationContext();
				}

				return m_CdsDeclarationServiceClient;
			}
		}

		private IPublisherServiceClient PublisherService
		{
			get { return m_PublisherServiceClient ?? (m_PublisherServiceClient = new PublisherServiceClient()); }
		}

		private IUserServiceClient UserService
		{
			get { return m_UserService ?? (m_UserService = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		public DataContracts.CreateCdsWorksheetResponse CreateCdsWorksheet(DataContracts.CreateCdsWorksheetRequest request)
		{			
			var response = new DataContracts.CreateCdsWorksheetResponse();

			var worksheetHeader = m_WorksheetDataProvider.GetWorksheetHeaderForNoNameOrNoWorksheetRows(request.ClientInterfaceId, GetCurrentUserId());

			if (worksheetHeader != null)
			{
				m_WorksheetDataProvider.DeleteCdsWorksheet(worksheetHeader.WorksheetHeaderId, SetWorksheetReferenceToDeletedFormat());
			}
			
			if (request.WorksheetRows != null && request.WorksheetRows.Any())
			{
				worksheetHeader = m_WorksheetDataProvider.AddCdsWorksheet(request.ClientInterfaceId, GetCurrentUserId());
				var worksheetRows = new DataModel.ICdsWorksheetRowData[request.WorksheetRows.Count];
				
				for (int i = 0; i < request.WorksheetRows.Count; i++)
				{
					var processedCriteria = new bool[5];
					var criteriaMatches = m_LookupService.CheckReferenceCriteria(request.WorksheetRows[i].UniqueReference, processedCriteria);

					// Create the ImportCdsWorksheetRequest object that is used during creation of the worksheet row
					var baseRequest = m_DomainEntitiesProvider.GetImportCdsWorksheetRequest();
					baseRequest.UnityContainer = m_UnityContainer;

					// Create the CdsWorksheetRow object from the ICdsWorksheetRowData
					var cdsWorksheetRow = m_CdsWorksheetTranslatorFactory.GetCdsWorksheetTranslator(baseRequest).Translate(request.WorksheetRows[i], criteriaMatches);

					// to solve the issue: WorksheetRows are loaded in Getworksheetrowsdata - but with the same ref number - 
					//there might be few rows  and the wrong data will be returned back
					worksheetHeader.IsDataChanged = true;

					worksheetRows[request.WorksheetRows[i].Position - 1] = m_WorksheetDataProvider.AddWorksheetRow(request.ClientInterfaceId, worksheetHeader.WorksheetHeaderId, request.WorksheetRows[i], cdsWorksheetRow, processedCriteria);					
				}

				response.UserData = new DataContracts.UserData(true, GetCurrentUserId());
				response.WorksheetHeader = GetWorksheetHeaderData(worksheetHeader, worksheetRows);
			}

			return response;
		}
		
		[OperationBehavior(TransactionScopeRequired = true)]
		public DataContracts.ToggleFinaliseResponse ToggleFinalise(DataContracts.ToggleFinaliseRequest request)
		{
			var response = new DataContracts.ToggleFinaliseResponse();

			var worksheetHeader = m_WorksheetDataProvider.ToggleFinalise(request.WorksheetHeaderId, request.Finalised);

			if (worksheetHeader != null)
			{
				if (CdsDeclaration.IsCompletedDeclaration(worksheetHeader)
				    && worksheetHeader.DeclarationId.HasValue
				    && request.Finalised)
				{
					response.CreateDeclarationResult = 
						CreateCdsDeclaration(worksheetHeader.WorksheetHeaderId,
						                     false,
						                     true);
				}
				
				response.WorksheetHeader = new DataContracts.WorksheetHeaderData
				{
					WorksheetHeaderId = worksheetHeader.WorksheetHeaderId,
					WorksheetType = GetWorksheetType(worksheetHeader.WorksheetType),
					WorksheetName = worksheetHeader.WorksheetName,
					Finalised = worksheetHeader.Finalised,
					UserId = worksheetHeader.UserId,
					ClientInterfaceDataHead = worksheetHeader.ClientInterfaceDataHead != null ? ClientInterfaceHeadTranslator.TranslateToClientInterfaceHeadData(worksheetHeader.ClientInterfaceDataHead) : null,
					ClientInterfaceDataItems = worksheetHeader.ClientInterfaceDataItems != null ? ClientInterfaceItemTranslator.TranslateToClientInterfaceItemData(worksheetHeader.ClientInterfaceDataItems) : null,
					DeclarationId = worksheetHeader.DeclarationId,
					DeclarationStatusCode = worksheetHeader.DeclarationStatusCode,
					WorksheetRows = GetWorksheetRowsData(worksheetHeader.WorksheetRows)
				};
			}

			return response;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		public DataContracts.UpdateCdsWorksheetResponse UpdateCdsWorksheet(DataContracts.UpdateCdsWorksheetRequest request)
		{
			var updatedWorksheetRows = new DataModel.ICdsWorksheetRowData[request.WorksheetRows.Count];
			var response = new DataContracts.UpdateCdsWorksheetResponse();
			
			var worksheetHeader = m_WorksheetDataProvider.UpdateCdsWorksheet(request.WorksheetHeaderId, request.WorksheetName, request.WorksheetType == "CDS Import", request.ClientInterfaceDataHead, request.ClientInterfaceDataItems,	GetCurrentUserId());
			
			foreach (var worksheetRow in request.WorksheetRows)
			{
				var processedCriteria = new bool[5];
				var criteriaMatches = m_LookupService.CheckReferenceCriteria(worksheetRow.UniqueReference, processedCriteria);

				// Create the ImportCdsWorksheetRequest object that is used during creation of the worksheet row
				var baseRequest = m_DomainEntitiesProvider.GetImportCdsWorksheetRequest();
				baseRequest.UnityContainer = m_UnityContainer;

				// Create the CdsWorksheetRow object from the ICdsWorksheetRowData
				var cdsWorksheetRow = m_CdsWorksheetTranslatorFactory.GetCdsWorksheetTranslator(baseRequest).Translate(worksheetRow, criteriaMatches);

				// to solve the issue: WorksheetRows are loaded in Getworksheetrowsdata - but with the same ref number - 
				//there might be few rows  and the wrong data will be returned back
				worksheetHeader.IsDataChanged = true;
				
				updatedWorksheetRows[worksheetRow.Position - 1] = worksheetRow.WorksheetRowId == null ? 
					m_WorksheetDataProvider.AddWorksheetRow( request.ClientInterfaceId, request.WorksheetHeaderId, worksheetRow, cdsWorksheetRow, processedCriteria) : 
					m_WorksheetDataProvider.UpdateWorksheetRow(worksheetRow, cdsWorksheetRow, processedCriteria);
			}

			response.WorksheetHeader = GetWorksheetHeaderData(worksheetHeader, updatedWorksheetRows);
			response.UserData = new DataContracts.UserData(true, GetCurrentUserId());

			return response;
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public DataContracts.DeleteCdsWorksheetResponse DeleteCdsWorksheet(DataContracts.DeleteCdsWorksheetResquest request)
		{
			var worksheetToDelete	= m_WorksheetDataProvider.GetWorksheetHeaderData(request.WorksheetHeaderId);
			var loginName			= GetCurrentLoginName();
			var userReference		= GetCurrentUser();
			var user				= m_WorksheetDataProvider.GetUserById(userReference.Value);
			var resetUserAccount	= (user != null) && user.AccountIsTemporary;

			var result				= new DataContracts.DeleteCdsWorksheetResponse
			                          	{
			                          		DeletedWorksheetHeaderId	= worksheetToDelete.WorksheetHeaderId.WithDefault(Sql2005Defaults.DefaultInt),
											DeletedClientInterfaceId	= worksheetToDelete.ClientInterfaceId,
											DefictTota					= worksheetToDelete.WorksheetRows.GetDefictTotal(),
											NumberOfItems				= worksheetToDelete.WorksheetRows.GetNumberOfItems()
			                          	};

			DoDeleteCdsWorksheet(worksheetToDelete);

			if (resetUserAccount)
			{
				using (var ts = new SequoiaTransactionScope())
				{
					UserService.ResetAccount(SequoiaCommon.Properties.Resources.UnauthenticatedUser, loginName);

					ts.Complete();
				}
			}

			return result;
		}

		private void DoDeleteCdsWorksheet(DataModel.ICdsWorksheetHeaderData worksheetToDelete)
		{
			Logger.Debug(x => x.Message(string.Format("Deleting {0} worksheet rows", worksheetToDelete.WorksheetRows.Count)));

			foreach (var worksheetRow in worksheetToDelete.WorksheetRows)
				m_WorksheetDataProvider.DeleteRow(worksheetRow.WorksheetRowId);

			Logger.Debug(x => x.Message(string.Format("Deleting worksheet header with ID: [{0}]", worksheetToDelete.WorksheetHeaderId)));

			m_WorksheetDataProvider.DeleteCdsWorksheet(worksheetToDelete.WorksheetHeaderId, SetWorksheetReferenceToDeletedFormat());
		}
		
		[OperationBehavior(TransactionScopeRequired = true)]
		public DataContracts.ImportCdsWorksheetResponse ImportCdsWorksheet(Stream stream)
		{
			var loginName = GetCurrentLoginName();
			
			var workbook = new Koogra.Workbook();
			workbook.Load(new[] { stream }, Koogra.ExcelFileVersions.Excel97);

			// Create and set up the base request object
			var baseRequest = m_DomainEntitiesProvider.GetImportCdsWorksheetRequest();
			baseRequest.UnityContainer = m_UnityContainer;
			baseRequest.Stream = stream;
			baseRequest.FileName = workbook.FilePath;
			baseRequest.WorkbookTemplateType = workbook.WorkbookTemplate;

			// Get the translator object
			var translator = m_CdsWorksheetTranslatorFactory.GetCdsWorksheetTranslator(baseRequest);

			var t = new TranslateExecutor(translator,loginName);
			t.GetCdsWorksheetObject();

			var o = new OperationExecutor(this, t.CdsWorksheet, t.ProcessedCriteria);
			return o.ImportCdsWorksheet();

		}

		private string GetWorksheetType(WorksheetTypeEnum requestWorksheetType)
		{
			switch (requestWorksheetType)
			{
				case WorksheetTypeEnum.Import:
					return "CDS Import";
				case WorksheetTypeEnum.Export:
					return "CDS Export";
				default:
					throw new ArgumentOutOfRangeException("requestWorksheetType", requestWorksheetType, null);
			}
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public DataContracts.GetTransitionalDataResponse GetTransitionalData(DataContracts.GetTransitionalDataRequest request)
		{
			var response = new DataContracts.GetTransitionalDataResponse();

			if (request.WorksheetRows.WorksheetHeaderId == null)
			{
				response.Errors = new[] { new Error(null, DataProviderErrors.DataProviderInvalidInput) };
				return response;
			}

			var importFilter = m_DomainEntitiesProvider.GetImportFilter();

			importFilter.WorksheetHeaderID = request.WorksheetRows.WorksheetHeaderId;

			if (request.WorksheetRows.StartPosition == null)
				response.Errors = new[] { new Error(null, DataProviderErrors.DataProviderInvalidInput) };
			else if (request.WorksheetRows.EndPosition == null)
				response.Errors = new[] { new Error(null, DataProviderErrors.DataProviderInvalidInput) };
			else
				importFilter.AddFilterCriteria(new IntRangeFilterCriteria("Position", request.WorksheetRows.StartPosition.Value, request.WorksheetRows.EndPosition.Value));

			response.WorksheetRows = GetPagerDataResponseHelper<DataContracts.TransitionalData, DashboardFilter, DataModel.IDashboardData>
						(request.WorksheetRows.PagerRequest,
						 importFilter,
						 m_WorksheetDataProvider.GetTransitionalData,
						 translateData: data => new DataContracts.TransitionalData
						 {
							 ClientInterfaceHeadData = ClientInterfaceHeadTranslator.TranslateToClientInterfaceHeadData(data.Head),
							 ClientInterfaceItemData = ClientInterfaceItemTranslator.TranslateToClientInterfaceItemData(data.Items),
							 UsrFloats = data.UsrFloats,
							 Flags = data.Flags == null ? null : data.Flags.Select(CdsFlagDataTranslator.TranslateToCdsFlagData).ToArray()
						 });

			return response;
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public DataContracts.DeleteTransitionalRowsResponse DeleteTransitionalRows(DataContracts.DeleteTransitionalRowsRequest request)
		{
			var dataToDeleteFilter = m_DomainEntitiesProvider.GetImportFilter();

			if (request.StartPosition == null)
				throw new InputDataInvalidException("StartPosition must be provided in the request for method DeleteTransitionalRows");
			if (request.EndPosition == null)
				throw new InputDataInvalidException("EndPosition must be provided in the request for method DeleteTransitionalRows");

			dataToDeleteFilter.WorksheetHeaderID = request.WorksheetHeaderId;
			dataToDeleteFilter.AddFilterCriteria(new IntRangeFilterCriteria("Position", request.StartPosition.Value, request.EndPosition.Value));

			var dataToDelete = m_WorksheetDataProvider.GetTransitionalData(dataToDeleteFilter);

			// No need to continue
			if (dataToDelete.Length == 0)
				return new DataContracts.DeleteTransitionalRowsResponse();

			var headIds = dataToDelete.Select(x => x.Head.ClientInterfaceHeadId).Distinct().ToArray();
			var itemIds = dataToDelete.Select(x => x.Items.ClientInterfaceDataItemId).Distinct().ToArray();
			var goodsIds = dataToDelete.Select(x => x.Items.GoodsId).Distinct().ToArray();

			// Update the position of successive rows
			var successiveRows = m_WorksheetDataProvider.UpdatePositionAfterDeletion(request.StartPosition.Value, request.EndPosition.Value, request.WorksheetHeaderId.Value);
			var response = new DataContracts.DeleteTransitionalRowsResponse
			{
				WorksheetHeader = new DataContracts.WorksheetHeaderData
				{
					WorksheetHeaderId = request.WorksheetHeaderId,
					WorksheetRows = successiveRows.Select(x =>
					     new DataContracts.WorksheetRowData
					     {
					     	WorksheetHeaderId = x.WorksheetHeaderId,
					     	WorksheetRowId = x.WorksheetRowId,
					     	Position = x.Position,
					     }).ToArray()
				}
			};

			m_WorksheetDataProvider.DeleteDtItems(itemIds);
			m_WorksheetDataProvider.DeleteDtHeads(headIds);
			m_WorksheetDataProvider.DeleteDtGoods(goodsIds);

			return response;
		}		
	}
}
