/*
 * Part of the DataProvider class that reads two kinds of records from the Sequoia database:
 * metadata for a recent non-user document, matched by key and name fragment, and identity data for
 * an active user, looked up by username. Each lookup opens its own database through
 * m_DatabaseProvider and maps the matching row to a small result object. It returns null when
 * nothing matches, and logs then rethrows any exception.
 */
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.SequoiaDataProvider.Models;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;
using PetaPoco;
using System;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        /// <summary>
        /// The logger is static, so all DataProvider instances share it, and reflection supplies
        /// the declaring class as its category.
        /// </summary>
        private static readonly ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static class NctsStatus
        {
            public static readonly Guid GoodsReleasedFromTransit = new Guid("116C053E-91DF-4E08-AAF8-9FC000867200");
        }

        /// <summary>
        /// Gets the report meta data.
        /// </summary>
        /// <param name="documentKey">The document key.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <returns></returns>
        public DocumentMetaData GetReportMetaData(Guid documentKey, string reportName)
        {
            Logger.Debug(x => x.Message("About to fetch the report associated with Key: {0} where report name like {1}", documentKey, reportName));

            // The name is matched as a substring, so "Invoice" becomes "%Invoice%". Only documents
            // with UserDocument false whose CreatedOn falls within the last hour, by local server
            // time, can match.
            var documentReportMetaDataSql = Sql.Builder
                .From(new[] { "[System].[Document]" })
                .Where("[Key] = @0 AND [Name] like @1 AND [UserDocument] = @2 AND [CreatedOn] >= @3"
                    , documentKey, $"%{reportName}%", false, DateTime.Now.AddHours(-1));

            try
            {
                // The using block disposes the database on every exit path, including the early
                // null return and the rethrown exception.
                using (var sequoia = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    var documentSummaryPoco = sequoia.SingleOrDefault<DocumentSummaryPoco>(documentReportMetaDataSql);
                    if (documentSummaryPoco == null)
                    {
                        // Null means no document matched within the one-hour window, so callers
                        // must handle a missing report.
                        return null;
                    }

                    return new DocumentMetaData
                    {
                        DocumentId = documentSummaryPoco.DocumentId,
                        Name = documentSummaryPoco.Name,
                        RelativeFileName = documentSummaryPoco.RelativeFileName
                    };
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when getting Report data").Exception(ex));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Gets the user data.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns></returns>
        public ISequoiaUserData GetUserData(string username)
        {
            Logger.Debug(x => x.Message(string.Format("Getting User data for username: {0}", username)));

            try
            {
                using (var sequoia = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
                {
                    // The query text starts at WHERE, so PetaPoco builds the SELECT and FROM from
                    // the UserPoco mapping. Inactive users are treated as not found.
                    var sequoiaUser = sequoia.SingleOrDefault<UserPoco>("WHERE [UserName] = @0 AND [IsActive] = 1", username);
                    if (sequoiaUser == null)
                    {
                        return null;
                    }

                    ISequoiaUserData sequoiaUserData = new UserData();
                    // InjectFrom copies properties that match by name and type, so UserId and
                    // OrganisationId are filled only where UserPoco has matching members.
                    sequoiaUserData.InjectFrom(sequoiaUser);
                    return sequoiaUserData;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when getting User information").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// User data.
        /// </summary>
        private class UserData : ISequoiaUserData
        {
            public Guid UserId { get; set; }
            public Guid OrganisationId { get; set; }
        }

        /// <summary>
        /// Archive identifier data.
        /// </summary>
        private class ArchiveIdentifierData : IArchiveIdentifier
        {
            public Guid EntityId { get; set; }
            public DateTime DecisionDate { get; set; }
        }

        private enum DeleteContext
        {
            NctsMovement,
            Consolidation,
            Shipment,
            Job,
            Declaration
        }
    }
}
