/*
 * Builds a new customs declaration from caller-supplied seed objects and then fills in defaults on
 * the result. CreateNewDeclaration copies the seeds into a list and adds a declarant account with
 * its declaration defaults, the logged-in user, an earlier declaration from the job for ISD and
 * ISW types, and two sanitizer objects. It then passes that list to the declaration builder
 * service. After the build it defaults the first item's CPC, adds Gen53 AI statements for IFD,
 * ISD, ISW and IFW types, and sets warehouse premises. One persistence controller, created in the
 * constructor, serves every query until Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
	public class NewDeclarationCreator : INewDeclarationCreator, IDisposable
	{
		private readonly IDeclarationServiceClient m_DeclarationServiceClient;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IConsigneeWarehousePremisesDefaulter m_ConsigneeWarehousePremisesDefaulter;
		private readonly ISequoiaEntityLookupService m_LookupService;

		/// <summary>
		/// Created once per instance and set to null by Dispose, so CreateNewDeclaration has to be
		/// called before the object is disposed.
		/// </summary>
		protected IPersistenceController PersistenceController { get; private set; }

		protected IDeclarationBuilderService DeclarationBuilderService { get; private set; }

		protected IUserInfoService UserInformationService { get; private set; }

		public NewDeclarationCreator(IPersistenceControllerService persistenceControllerService, IDeclarationBuilderService declarationBuilderService, IUserInfoService userInfoService, IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider, IConsigneeWarehousePremisesDefaulter consigneeWarehousePremisesDefaulter, ISequoiaEntityLookupService lookupService)
		{
			m_DeclarationServiceClient = declarationServiceClient;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			DeclarationBuilderService = declarationBuilderService;
			UserInformationService = userInfoService;
			m_ConsigneeWarehousePremisesDefaulter = consigneeWarehousePremisesDefaulter;
			m_LookupService = lookupService;
			PersistenceController = persistenceControllerService.CreatePersistenceController();
		}

		/// <summary>
		/// A null seed sequence is treated as empty, and the seeds are copied so the caller's
		/// sequence is not changed. All list additions happen before CreateDeclaration because the
		/// builder consumes the list. The later steps work on the built SadHeader.
		/// </summary>
		public Declaration CreateNewDeclaration(DeclarationType declarationType, IEnumerable<object> objectsToCreateFrom)
		{
			List<object> objects = objectsToCreateFrom != null ? new List<object>(objectsToCreateFrom) : new List<object>();

			FindPrimaryDeclarant(objects, declarationType);

			// A User supplied by the caller takes precedence, and the logged-in user is added only
			// when the seeds contain none.
			if (!objects.Any(x => x is User))
			{
				objects.Add(PersistenceController.LoggedInUser);
			}

			AddCfspInformation(objects, declarationType);

			// The check compares exact types, so each sanitizer is added only if no instance of
			// that exact class was supplied.
			if (objects.All(x => x.GetType() != typeof(DeclarationDocumentSanitizer)))
				objects.Add(new DeclarationDocumentSanitizer());

			if (objects.All(x => x.GetType() != typeof(DeclarationAiStatementSanitizer)))
				objects.Add(new DeclarationAiStatementSanitizer());

			var declaration = DeclarationBuilderService.CreateDeclaration(declarationType, objects);

			// This runs before SetWarehousePremises because that method reads the first item's
			// CPC. A CPC filled in here can therefore drive the premises defaulting.
			SetDeclarationItemCpcCodeDefault(declaration);

			if (IsDeclarationtTypeValidToSanitiseAiStatementByCpc(declarationType))
				SetGen53AiStatements(declaration);

			SetWarehousePremises(declaration);

			return declaration;
		}

		private void SetGen53AiStatements(Declaration declaration)
		{
			new Gen53AiStatementDefaulter(m_LookupService).Populate(declaration);
		}

		/// <summary>
		/// Each comparison resolves the type row through the same persistence manager that owns the
		/// given type.
		/// </summary>
		private static bool IsDeclarationtTypeValidToSanitiseAiStatementByCpc(DeclarationType declarationType)
		{
			return (declarationType == DeclarationTypeDataRow.IFD(declarationType.PersistenceManager)
					|| declarationType == DeclarationTypeDataRow.ISD(declarationType.PersistenceManager)
					|| declarationType == DeclarationTypeDataRow.ISW(declarationType.PersistenceManager)
					|| declarationType == DeclarationTypeDataRow.IFW(declarationType.PersistenceManager));
		}

		/// <summary>
		/// Returns without change when there is no SadHeader, the header has no items, or the first
		/// item has no CPC. Only the first item's CPC is ever used.
		/// </summary>
		private void SetWarehousePremises(Declaration declaration)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(((Declaration) declaration).SadHeader) ||
				!((SadHeader)((Declaration)declaration).SadHeader).DeclarationItems.Any() ||
				string.IsNullOrEmpty(((DeclarationItem)((SadHeader)((Declaration) declaration).SadHeader).DeclarationItems[0]).CustomsProcedureCode))
				return;

			m_ConsigneeWarehousePremisesDefaulter.SetWarehousePremisesFromCpc(declaration, ((DeclarationItem)((SadHeader) ((Declaration) declaration).SadHeader).DeclarationItems[0]).CustomsProcedureCode, PersistenceController);
		}

		/// <summary>
		/// For SFD, ISD and ISW, a primary CFSP declarant found by IsPrimaryCfspDeclarant wins, and
		/// in that case the general primary declarant is never queried. At most one account and its
		/// DeclarationDefaults are added. Both queries use QueryStrategy.DataSourceOnly, so they
		/// read the data source rather than the local cache.
		/// </summary>
		private void FindPrimaryDeclarant(List<object> objects, DeclarationType declarationType)
		{
			if (IsPrimaryCfspDeclarant(objects, declarationType))
				return;

			var declarants
				= PersistenceController.FetchEntities<Account>(AccountQueries.GetPrimaryDeclarantAccount(),
																				QueryStrategy.DataSourceOnly);

			// When no primary declarant exists, nothing is added and the builder gets no account
			// from this step.
			if (!declarants.Any())
				return;

			objects.Add(declarants[0]);
			objects.Add(((Account)declarants[0]).DeclarationDefaults);
		}

		/// <summary>
		/// Returns true only when the type is SFD, ISD or ISW and a primary CFSP declarant account
		/// exists. When it returns true, it has already added that account and its defaults to the
		/// list.
		/// </summary>
		private bool IsPrimaryCfspDeclarant(List<object> objects, DeclarationType declarationType)
		{
			var persistenceManager = declarationType.PersistenceManager;

			if (declarationType != DeclarationTypeDataRow.SFD(persistenceManager) &&
				declarationType != DeclarationTypeDataRow.ISD(persistenceManager) &&
				declarationType != DeclarationTypeDataRow.ISW(persistenceManager))
				return false;

			var declarants = PersistenceController.FetchEntities<Account>(AccountQueries.GetPrimaryCfspDeclarantAccount(),
																			QueryStrategy.DataSourceOnly);

			if (!declarants.Any())
				return false;

			objects.Add(declarants[0]);
			objects.Add(declarants[0].DeclarationDefaults);

			return true;
		}

		/// <summary>
		/// Acts only for ISD and ISW, and only when enhanced CFSP is enabled for the user. The job
		/// header is the first JobHeader among the seeds and may be absent, in which case both
		/// helpers return early.
		/// </summary>
		private void AddCfspInformation(List<object> objects, DeclarationType declarationType)
		{
			var persistenceManager = declarationType.PersistenceManager;
			
			if (declarationType != DeclarationTypeDataRow.ISD(persistenceManager) &&
				declarationType != DeclarationTypeDataRow.ISW(persistenceManager))
				return;

			if (!UserInformationService.IsEnhancedCfspEnabled())
				return;

			var jobHeader = objects.FirstOrDefault(x => x is JobHeader) as JobHeader;

			if (declarationType == DeclarationTypeDataRow.ISD(persistenceManager))
				AddFrontierInformation(objects, jobHeader);
			else
				AddIntoWarehouseInformation(objects, jobHeader);
		}

		/// <summary>
		/// Picks the first declaration in job order that counts as a frontier declaration. That is
		/// an SFD, one whose CPC requires SDI, an offline import of an SFD, or an offline import of
		/// an IFD whose CPC starts with "06". For example, with an IFD whose CPC needs no SDI
		/// followed by an offline IFD import with CPC "06…", the import is chosen.
		/// </summary>
		private void AddFrontierInformation(List<object> objects, JobHeader jobHeader)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
				return;
			var persistenceManager = jobHeader.PersistenceManager;
			Declaration frontierDeclaration = null;

			foreach (var declaration in jobHeader.Declarations)
			{
				// Offline imports carry their CPC on the import record, while other declarations
				// take it from their first SAD item.
				var cpcCode = ((DeclarationDataRow) declaration).DeclarationType == DeclarationTypeDataRow.OLI(persistenceManager) ? ((OfflineImportDataRow) ((DeclarationDataRow) declaration).OfflineImport).CpcCode : ((DeclarationItemDataRow) ((SadHeaderDataRow) ((DeclarationDataRow) declaration).SadHeader).DeclarationItems.First()).CustomsProcedureCode;
				// The CPC row is looked up by its code so that its IsSdiRequired flag can be
				// tested below.
				var cpc = persistenceManager.GetEntity<Cpc>(new RdbQuery(typeof(Cpc), CpcDataRow.CodeEntityColumn, EntityQueryOp.EQ, cpcCode));

				if (((DeclarationDataRow) declaration).DeclarationType == DeclarationTypeDataRow.SFD(persistenceManager) || ((CpcDataRow) cpc).IsSdiRequired)
				{
					frontierDeclaration = declaration;
					break;
				}
				if (((DeclarationDataRow) declaration).DeclarationType == DeclarationTypeDataRow.OLI(persistenceManager))
				{
					if (((OfflineImportDataRow) ((DeclarationDataRow) declaration).OfflineImport).DeclarationType == DeclarationTypeDataRow.SFD(persistenceManager))
					{
							frontierDeclaration = declaration;
							break;
					}
					if (((OfflineImportDataRow) ((DeclarationDataRow) declaration).OfflineImport).DeclarationType == DeclarationTypeDataRow.IFD(persistenceManager))
					{
						if (((OfflineImportDataRow) ((DeclarationDataRow) declaration).OfflineImport).CpcCode.StartsWith("06"))
						{
							frontierDeclaration = declaration;
							break;
						}
					}
				}
			}

			if (!BusinessObjectFunctions.IsBusinessObjectNull(frontierDeclaration))
				objects.Add(frontierDeclaration);
		}

		/// <summary>
		/// Prefers the most recently modified ISD in the job. Offline imports whose imported type
		/// is ISD are searched only when no direct ISD exists, so a direct ISD wins even over a
		/// later-modified import.
		/// </summary>
		private void AddIntoWarehouseInformation(List<object> objects, JobHeader jobHeader)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
				return;

			var isDefaultDeclaration
				= jobHeader.Declarations.Where(declaration => ((DeclarationDataRow) declaration).DeclarationType == DeclarationTypeDataRow.ISD(jobHeader.PersistenceManager))
					.OrderByDescending(declaration => ((DeclarationDataRow) declaration).ModifiedOn)
					.DefaultIfEmpty(null)
					.FirstOrDefault();

			if (BusinessObjectFunctions.IsBusinessObjectNull(isDefaultDeclaration))
				isDefaultDeclaration
					= jobHeader.Declarations.Where(declaration => ((DeclarationDataRow) declaration).DeclarationType == DeclarationTypeDataRow.OLI(jobHeader.PersistenceManager) && ((OfflineImportDataRow) ((DeclarationDataRow) declaration).OfflineImport).DeclarationType == DeclarationTypeDataRow.ISD(jobHeader.PersistenceManager))
						.OrderByDescending(declaration => ((DeclarationDataRow) declaration).ModifiedOn)
						.DefaultIfEmpty(null)
						.FirstOrDefault();

			if (!BusinessObjectFunctions.IsBusinessObjectNull(isDefaultDeclaration))
				objects.Add(isDefaultDeclaration);

		}

		/// <summary>
		/// Defaults the CPC only when there is a header, a first item that has no CPC yet, and a
		/// consignee party with an account. A CPC that is already set is never overwritten.
		/// </summary>
		private void SetDeclarationItemCpcCodeDefault(Declaration declaration)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(((Declaration)declaration).SadHeader) ||
				!((SadHeader)((Declaration)declaration).SadHeader).DeclarationItems.Any() ||
				BusinessObjectFunctions.IsBusinessObjectNull(((SadHeader)((Declaration)declaration).SadHeader).DeclarationItems[0]) ||
				!string.IsNullOrEmpty(((DeclarationItem)((SadHeader) ((Declaration) declaration).SadHeader).DeclarationItems[0]).CustomsProcedureCode) ||
				BusinessObjectFunctions.IsBusinessObjectNull(((Declaration)declaration).SadHeader.ConsigneeParty) ||
				BusinessObjectFunctions.IsBusinessObjectNull(((ConsigneeParty)((Declaration)declaration).SadHeader.ConsigneeParty).Account))
				return;

			CpcCodeDefaulter.SetDeclarationItemCpcCodeDefault(((DeclarationItem)((SadHeader)((Declaration)declaration).SadHeader).DeclarationItems[0]), ((ConsigneeParty)((Declaration)declaration).SadHeader.ConsigneeParty).Account, m_DeclarationServiceClient, m_DomainEntitiesProvider);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The null check and the reset below make a second Dispose call do nothing.
			if (disposing && PersistenceController != null)
			{
				PersistenceController.Dispose();
				PersistenceController = null;
			}
		}
	}
}
