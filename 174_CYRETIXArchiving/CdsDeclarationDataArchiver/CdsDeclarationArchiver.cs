/*
 * Archives CDS declarations one at a time. Each declaration is loaded from Sequoia, stamped with
 * the caller's decision date, given reports, written to the archive store and has its documents
 * migrated. It is then removed from Sequoia, from the document store and from the data warehouse.
 * The batch loop reports progress and errors through the client notification process. A failure on
 * one declaration is logged and reported without stopping the batch, except Mongo and IO failures,
 * which abort it.
 */
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.IO;

namespace CYRETIX.Archiving.ServiceInterface.CdsDeclarationDataArchiver
{
	public class CdsDeclarationArchiver : ICdsDeclarationDataArchiver
	{
		private static readonly ILoggingService
			Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly ISequoiaDataProvider m_SequoiaDataProvider;
		private readonly IArchivesDataProvider m_ArchiveDataProvider;
		private readonly IDocumentsManager m_DocumentManagerMigrator;
		private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
		private readonly ISequoiaDataWarehouseDataProvider m_DataWarehouseDataProvider;
		private readonly IGenerateReports m_GenerateReports;

		public CdsDeclarationArchiver(ISequoiaDataProvider sequoiaDataProvider,
			IArchivesDataProvider archiveDataProvider,
			IDocumentsManager documentManagerMigrator,
			IArchivingClientNotificationProcess archivingClientNotificationProcess,
			ISequoiaDataWarehouseDataProvider dataWarehouseDataProvider,
			IGenerateReports generateReports)
		{
			m_SequoiaDataProvider = sequoiaDataProvider;
			m_ArchiveDataProvider = archiveDataProvider;
			m_DocumentManagerMigrator = documentManagerMigrator;
			m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
			m_DataWarehouseDataProvider = dataWarehouseDataProvider;
			m_GenerateReports = generateReports;
		}

		/// <summary>
		/// Cancellation is only checked between declarations, so a declaration already in progress
		/// runs through all its steps.
		/// </summary>
		public void ArchiveDeclarations(IList<IArchiveIdentifier> declarationIdentifiers, CancellationToken cancellationToken)
		{
			Logger.Debug(x => x.Message(string.Format("Processing request to archive {0} CDS Declarations", declarationIdentifiers.Count)));

			foreach (IArchiveIdentifier declarationIdentifier in declarationIdentifiers)
			{
				try
				{
					if (cancellationToken.IsCancellationRequested)
					{
						break;
					}
					ArchiveDeclaration(declarationIdentifier);
				}
				catch(MongoDatabaseFailureException)
				{
					throw;
				}
				catch (IOException)
				{
					throw;
				}
				catch (Exception ex)
				{
					// The client message carries only the hash code of the entity id, while the
					// log entry carries both hash and id, so the two can be matched.
					Logger.Error(x => x.Message(string.Format("REF#: {0} - An unexpected exception occured while archiving a declaration with ID: [{1}]", declarationIdentifier.EntityId.GetHashCode(), declarationIdentifier.EntityId)).Exception(ex));
					m_ArchivingClientNotificationProcess.AddError(string.Format("An error occured processing a declaration. Refer to error log with REF#: {0} at {1}", declarationIdentifier.EntityId.GetHashCode(), DateTime.Now));
				}
				finally
				{
					// The finally block runs on every path out of the try, including the break on
					// cancellation and the rethrows, so the counter moves once per identifier
					// reached.
					m_ArchivingClientNotificationProcess.IncrementCurrentlyArchivedRecords();
				}
			}
			// Raising OperationCanceledException after the loop lets the caller tell a cut-short
			// batch from a finished one.
			if (cancellationToken.IsCancellationRequested)
			{
				cancellationToken.ThrowIfCancellationRequested();
			}
		}

		private void ArchiveDeclaration(IArchiveIdentifier declarationIdentifier)
		{
			Logger.Debug(x => x.Message(string.Format("Archiving CDS Declaration with ID [{0}]", declarationIdentifier.EntityId)));
			ArchiveDataPoco archiveData = m_SequoiaDataProvider.GetArchivableCdsDeclaration(declarationIdentifier.EntityId);
											  
			// Quit if declaration is null
			if (archiveData == null)
			{
				Logger.Error(x => x.Message(string.Format("Nothing was returned by the database for CDS DeclarationID: [{0}]", declarationIdentifier.EntityId)));
				// A missing declaration throws InvalidOperationException, which the general
				// handler in ArchiveDeclarations logs and reports before moving to the next
				// identifier.
				throw new InvalidOperationException(string.Format("Unable to find a CDS Declaration in database with ID: [{0}]", declarationIdentifier.EntityId));
			}

			archiveData.DecisionDate = declarationIdentifier.DecisionDate;

			Logger.Debug("Generating reports");
			// The returned object replaces archiveData, so every later step works with the version
			// that has reports.
			archiveData = m_GenerateReports.CreateReports(archiveData);

			Logger.Debug(x => x.Message(string.Format("Saving archive data for Declaration ID [{0}]", declarationIdentifier.EntityId)));
			m_ArchiveDataProvider.InsertArchiveDocument(archiveData);

			Logger.Debug(x => x.Message(string.Format("Migrating Documents associated with Declaration ID [{0}]", declarationIdentifier.EntityId)));
			m_DocumentManagerMigrator.MigrateSequoiaDocuments(archiveData);

			Logger.Debug(x => x.Message(string.Format("Deleting archived data from Sequoia for CDS Declaration ID [{0}]", declarationIdentifier.EntityId)));
			// Source data is deleted only after the archive insert and document migration have
			// returned without throwing.
			m_SequoiaDataProvider.DeleteCdsDeclarationHierarchy(declarationIdentifier.EntityId);

			Logger.Debug(x => x.Message(string.Format("Deleting the migrated Documents associated with Declaration ID [{0}]", declarationIdentifier.EntityId)));
			m_DocumentManagerMigrator.DeleteSequoiaDocuments(archiveData);

			// Shipments with null Jobs, jobs with null Declarations and declarations with no
			// CdsDeclarationId are skipped. For example, a shipment with null Jobs plus a shipment
			// whose job holds ids {A, null} gives [A].
			List<Guid> cdsDeclarationIds = archiveData.Shipments
				.Where(ship => ship.Jobs != null)
				.SelectMany(ship => ship.Jobs)
				.Where(job => job.Declarations != null)
				.SelectMany(job => job.Declarations)
				.Where(decln => decln.CdsDeclarationId.HasValue)
				.Select(decln => decln.CdsDeclarationId.Value)
				.ToList();

			Logger.Debug(x => x.Message("Invoking Data Warehouse Data Provider to Delete Declarations"));
			// The warehouse delete runs last, so if it throws, the Sequoia rows and documents are
			// already gone and only the archived copy remains.
			m_DataWarehouseDataProvider.DeleteDeclarations(cdsDeclarationIds);
		}
	}
}
