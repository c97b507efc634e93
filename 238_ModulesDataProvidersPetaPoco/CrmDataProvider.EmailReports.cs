/*
 * Account updates and e-mail report storage for the CRM data provider. ReplaceEmailReports first
 * converts the given reports into pocos. Then, in one transaction, it deletes the account's
 * [Crm].[EmailReport] rows and inserts each report followed by its associated report type rows.
 * GetEmailReports reads these back through a joined multi-poco fetch that groups the rows by
 * report id. GetEmailableReportTypes lists the report types that have a display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
	public partial class CrmDataProvider : ICrmDataProvider
	{
		// ReSharper disable PossibleInvalidOperationException
		public void UpdateAccount(IAccountData accountToUpdate)
		{
			// The account is copied into a SaveAccountPoco by matching property names and written
			// with PetaPoco's Update, keyed on the poco's primary key; a failure is logged with
			// the account id and rethrown.
			try
			{

				using (var database = m_DatabaseProvider.GetDatabase())
				using (database.Enlist())
				{
					Logger.Debug(x => x.Message("Invoking database to update Account with ID: [{0}]", accountToUpdate.AccountId));

					var saveAccountPoco = new SaveAccountPoco();

					saveAccountPoco.InjectFrom(accountToUpdate);

					database.Update(saveAccountPoco);
				}
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occured when attempting to Update CRM Account with ID: [{0}]", accountToUpdate.AccountId).Exception(e));
				throw;
			}
		}

		public IList<IReportTypeData> GetEmailableReportTypes()
		{
			Logger.Debug(x => x.Message("Processing request to Get E-Mailable report types"));

			using (var database = m_DatabaseProvider.GetDatabase())
			{
				var query = Sql.Builder.Select("*").From("[System].[ReportType]")
				               .Where("[DisplayName] IS NOT NULL");

				var reportTypes = database.Fetch<ReportTypePoco>(query);

				Logger.Debug(x => x.Message("Database returned {0} results.", reportTypes.Count));

				// The query leaves out report types with no DisplayName; each remaining one is
				// copied field by field.
				return reportTypes.Select(x => new ReportTypeData
					{
						Code = x.Code,
						DisplayName = x.DisplayName,
						Name = x.Name,
						ReportTypeId = x.ReportTypeId

					}).ToList<IReportTypeData>();
			}
		}

		public void ReplaceEmailReports(IList<ICrmEmailReportData> emailReports, Guid accountId)
		{
			try
			{
				Logger.Debug(x => x.Message("Processing request to replace Email reports"));

				// All pocos, including their new ids, are built before the database is opened.
				var pocos = emailReports.Select(x => EmailReportDataToEmailReportPocoConverter(x, accountId)).ToList();


				using (var database = m_DatabaseProvider.GetDatabase())
				using (var transaction = database.GetTransaction())
				{
					Logger.Debug(x => x.Message("Invoking database to delete Email reports associated with AccountID: [{0}]", accountId));

					// Every existing e-mail report of the account is deleted first, so the given
					// list fully replaces them.
					database.Execute("DELETE FROM [Crm].[EmailReport] WHERE [AccountID] = @0", accountId);

					// With no reports to insert, only the delete is committed, which leaves the
					// account with no e-mail reports.
					if (!pocos.Any())
					{
						transaction.Complete();
						return;
					}

					foreach (var poco in pocos)
					{
						Logger.Debug(x => x.Message("Inserting poco to Email To: [{0}] with ID: [{1}] for AccountID: [{2}]", poco.EmailTo, poco.EmailReportId, accountId));


						// Each report row is inserted before its link rows, which carry its
						// EmailReportId.
						database.Insert(poco);

						foreach (var associatedReportPoco in poco.AssociatedReports)
						{
							Logger.Debug(x => x.Message("About to insert associated report with ReportTypeID: [{0}] to CRM Email Report with ID: [{1}]", associatedReportPoco.ReportTypeId, poco.EmailReportId));
							database.Insert(associatedReportPoco);
						}
					}

					// Disposing the transaction without Complete rolls it back, so an exception
					// anywhere in the loop leaves the previous reports in place.
					transaction.Complete();
				}
			}
			catch(Exception e)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when attempting to replace Email reports associated with AccountID: [{0}]", accountId).Exception(e));
				throw;
			}
		}

		public IList<ICrmEmailReportData> GetEmailReports(Guid accountId)
		{
			try
			{
				using (var database = m_DatabaseProvider.GetDatabase())
				{
					// The inner joins return one row for each pair of report and associated type,
					// so a report with no associated types matches no row and is not returned.
					var query = Sql.Builder.Select("[ER].*, [RT].*")
					               .From("[Crm].[EmailReport] [ER]")
					               .InnerJoin("[Crm].[EmailReportAssociatedReport] [ERAR]")
					               .On("[ERAR].[EmailReportID] = [ER].[EmailReportID]")
					               .InnerJoin("[System].[ReportType] [RT]")
					               .On("[RT].[ReportTypeID] = [ERAR].[ReportTypeID]")
					               .Where("[ER].[AccountID] = @0", accountId);

					var emailReportDataList = new List<ICrmEmailReportData>();

					// Fetch calls this for each row. The first row of a report creates its data
					// object, and each later row adds its type to that object. For example, two
					// rows for report A with types X and Y give one entry for A holding X, then Y.
					Func<EmailReportPoco, ReportTypePoco, EmailReportPoco> func = (report, type) =>
					{
						var reportData = emailReportDataList.FirstOrDefault(x => x.CrmEmailReportId == report.EmailReportId);

						if (reportData == null)
						{
							reportData = EmailReportPocoToICrmEmailReportDataConverter(report);

							emailReportDataList.Add(reportData);
						}

						reportData.AssociatedReports.Add(new ReportTypeData
							{
								ReportTypeId = type.ReportTypeId,
								Name = type.Name,
								Code = type.Code,
								DisplayName = type.DisplayName
							});

						return report;
					};

					// The list that Fetch returns is not used; the result is the list that the
					// callback fills.
					database.Fetch(func, query);

					return emailReportDataList;
				}
			}
			catch(Exception e)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Get Email Reports associated to AccountID: [{0}]", accountId).Exception(e));
				throw;
			}
		}
	}
}
