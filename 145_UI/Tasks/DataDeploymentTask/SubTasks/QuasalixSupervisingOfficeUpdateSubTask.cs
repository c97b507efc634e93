/*
 * Fills in a missing SearchHash on QUASALIX Supervising Office default rows, as one installer
 * sub-task. Execute reads the installation metadata from the state bag and calls ComputeHashes.
 * ComputeHashes strips any Provider entry from the connection string, fetches the rows that have
 * no hash, and writes each row's hash back with its own UPDATE. A hash is built by removing
 * punctuation and common company words, appending the post code and applying SHA-1. Progress is
 * exposed through State, and failures are collected in ErrorDetails.
 */
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Models;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask.SubTasks
{
    public class QuasalixSupervisingOfficeUpdateSubTask : IInstallSubTask, INotifyPropertyChanged
    {
        #region Business Object Model Constants
        /// <summary>
        /// These are company-name words removed before hashing, so that ACME and ACME PTY LTD give
        /// the same hash. The surrounding spaces in TheExtension and AndExtension restrict those
        /// two to whole words inside a name.
        /// </summary>
        internal static class BusinessObjectModelConstants
        {
            internal const string IncExtension = "INC";
            internal const string IncorporatedExtension = "INCORPORATED";
            internal const string ProprietaryLimitedExtension = "PROPRIETARY LIMITED";
            internal const string LimitedExtension = "LIMITED";
            internal const string PtyLtdExtension = "PTY LTD";
            internal const string LtdExtension = "LTD";
            internal const string CorpExtension = "CORP";
            internal const string TheExtension = " THE ";
            internal const string AndExtension = " AND ";
            internal const string PlcExtension = " PLC";
            internal const string StartingTheExtension = "THE ";
        }
        #endregion

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private InstallStateEnum m_State;

        private readonly IDatabaseProvider m_DatabaseProvider;

        // Render on the Deployment after the database. This matters
        // due to ordering on the Service.
        public int ParentDisplayOrder { get { return 50; } }
        public int DisplayOrder { get { return 20; } }

        /// <summary>
        /// Every assignment raises PropertyChanged for State, so a bound view sees NotExecuted,
        /// then Executing, then OK or Error.
        /// </summary>
        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                RaisePropertyChanged(this.GetMemberName(x => x.State));
            }
        }

        public List<IErrorDetail> ErrorDetails { get; private set; }

        public string Description { get { return "Update QUASALIX Supervising Office records in the Sequoia database."; } }

        public string DisplayName { get { return "Update QUASALIX Supervising Office data"; } }

        public string UniqueIdentifier { get { return "QuasalixSupervisingOfficeUpdateSubTask"; } }

        public QuasalixSupervisingOfficeUpdateSubTask(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.NotExecuted;
        }

        /// <summary>
        /// Clearing ErrorDetails first lets the sub-task run again without keeping old errors. Any
        /// exception is logged and turned into one generic error, including a missing
        /// InstallationMetaDataKey entry or a failed cast. State ends as Error if ErrorDetails
        /// holds anything, otherwise OK.
        /// </summary>
        public void Execute(IDictionary<string, object> setupStateBag)
        {
            ErrorDetails.Clear();
            State = InstallStateEnum.Executing;

            Logger.Debug(x => x.Message("Updating QUASALIX Supervising Office data..."));

            try
            {
                ComputeHashes((IInstallationMetaData)setupStateBag["InstallationMetaDataKey"]);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred updating SPOFF data").Exception(ex));

                ErrorDetails.Add(new ErrorDetail(InstallStateEnum.Error, "Unexpected error occurred updating QUASALIX Supervising Office data."));
            }

            State = ErrorDetails.Any() ? InstallStateEnum.Error : InstallStateEnum.OK;
        }

        private void ComputeHashes(IInstallationMetaData metaData)
        {
            // The Provider entry is stripped first because SqlClient connection strings do not
            // accept that keyword.
            using (var db = m_DatabaseProvider.GetDatabase(SanitiseConnectionString(metaData.SequoiaDbConfigurationConnectionString), "System.Data.SqlClient"))
            {
                using (db.Enlist())
                {
                    // SQL Server ignores trailing spaces in = comparisons, so the ' ' test also
                    // matches empty strings. Rows that already have a hash are never touched, and
                    // when no row matches the method returns without updating anything.
                    var unhashedSpoffs = db.Fetch<QuasalixSupervisingOfficeDefaultPoco>("WHERE [SearchHash] Is Null OR [SearchHash] = ' '");
                    if (!unhashedSpoffs.Any())
                    {
                        return;
                    }

                    Logger.Debug(x => x.Message("There are [{0}] QUASALIX Supervising Office (default) records without Search Hashes", unhashedSpoffs.Count()));

                    foreach (var quasalixSpoff in unhashedSpoffs)
                    {
                        // Rows without a name get no hash and stay empty, so they are fetched
                        // again on the next run.
                        if (string.IsNullOrEmpty(quasalixSpoff.Name))
                        {
                            continue;
                        }

                        var pocoToUpdate = quasalixSpoff;

                        var punctuatedBusinessName = quasalixSpoff.Name.Trim();
                        // Only ASCII letters, digits and spaces are kept. For example, 'Smith &
                        // Sons, Pty. Ltd.' becomes 'Smith  Sons Pty Ltd', and
                        // RemoveBusinessExtensions later collapses the double space.
                        var unpunctuatedBusinessName = Regex.Replace(punctuatedBusinessName, "[^A-Za-z0-9 ]+", "");

                        var searchHash = GenerateSearchHash(unpunctuatedBusinessName, quasalixSpoff.PostCode);

                        Logger.Debug(x => x.Message("Updating QuasalixSupervisingOfficeDefault ID [{0}]", pocoToUpdate.QuasalixSupervisingOfficeDefaultId));
                        var sql = Sql.Builder.Append("UPDATE Declaration.QuasalixSupervisingOfficeDefault SET SearchHash = @0", searchHash)
                                      .Where("QuasalixSupervisingOfficeDefaultID = @0", pocoToUpdate.QuasalixSupervisingOfficeDefaultId);
                        db.Execute(sql);

                    }
                }
            }
        }

        /// <summary>
        /// Splits on semicolons and rebuilds the string without any element that begins with
        /// provider in any letter case, adding separators only between kept elements. For example,
        /// 'Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db' becomes 'Data Source=srv;Initial
        /// Catalog=db'. Only element names are logged, never their values.
        /// </summary>
        private string SanitiseConnectionString(string connectionString)
        {
            var connectionStringElements = connectionString.Split(';');

            Logger.Debug(x => x.Message("There are {0} elements in the connection string", connectionStringElements.Length));

            var desanitisedConnectionString = new StringBuilder();

            foreach (var connectionStringElement in connectionStringElements)
            {
                var elementName = connectionStringElement.Split('=')[0];
                Logger.Debug(x => x.Message("Processing element '{0}'", elementName));

                if (connectionStringElement.ToLower().StartsWith("provider"))
                {
                    continue;
                }

                if (desanitisedConnectionString.Length > 0)
                {
                    desanitisedConnectionString.Append(";");
                }

                desanitisedConnectionString.Append(connectionStringElement);
            }

            return desanitisedConnectionString.ToString();
        }

        /// <summary>
        /// SHA-1 is taken over the UTF-16 bytes of the cleaned name followed directly by the post
        /// code, or by nothing when the post code is null or empty. BitConverter's dash-separated
        /// hex is then joined into a 40-character upper-case string.
        /// </summary>
        private string GenerateSearchHash(string unpunctuatedName, string postCode)
        {
            var innerName = RemoveBusinessExtensions(unpunctuatedName.Trim());

            var searchHash = new SHA1CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes(innerName+ (string.IsNullOrEmpty(postCode) ? string.Empty : postCode)));
            return BitConverter.ToString(searchHash).Replace("-", String.Empty);
        }

        /// <summary>
        /// Works on an upper-cased copy. Longer phrases are replaced before the shorter ones they
        /// contain, such as PROPRIETARY LIMITED before LIMITED and PTY LTD before LTD, so no
        /// leftover word remains. For example, 'THE SMITH AND JONES PTY LTD' loses the leading 'THE
        /// ', has ' AND ' replaced by a space and loses 'PTY LTD', giving 'SMITH JONES ', which is
        /// trimmed to 'SMITH JONES'.
        /// </summary>
        private string RemoveBusinessExtensions(string unpunctuatedName)
        {
            var builder = new StringBuilder(unpunctuatedName.ToUpper());

            if (unpunctuatedName.ToUpper().EndsWith(BusinessObjectModelConstants.IncExtension))
            {
                builder.Remove(builder.Length - BusinessObjectModelConstants.IncExtension.Length, BusinessObjectModelConstants.IncExtension.Length);
            }

            if (unpunctuatedName.StartsWith(BusinessObjectModelConstants.StartingTheExtension))
            {
                builder.Remove(0, BusinessObjectModelConstants.StartingTheExtension.Length);
            }

            builder.Replace(BusinessObjectModelConstants.TheExtension, "");
            builder.Replace(BusinessObjectModelConstants.AndExtension, " ");

            builder.Replace(BusinessObjectModelConstants.ProprietaryLimitedExtension, "");
            builder.Replace(BusinessObjectModelConstants.IncorporatedExtension, "");
            builder.Replace(BusinessObjectModelConstants.LimitedExtension, "");
            builder.Replace(BusinessObjectModelConstants.PtyLtdExtension, "");
            builder.Replace(BusinessObjectModelConstants.LtdExtension, "");
            builder.Replace(BusinessObjectModelConstants.PlcExtension, "");

            if (builder.ToString().EndsWith(BusinessObjectModelConstants.CorpExtension))
            {
                builder.Remove(builder.Length - BusinessObjectModelConstants.CorpExtension.Length, BusinessObjectModelConstants.CorpExtension.Length);
            }

            // The removals can leave runs of spaces, so replacing repeatedly shrinks them until
            // only single spaces remain.
            while (builder.ToString().Contains("  "))
            {
                builder.Replace("  ", " ");
            }

            return builder.ToString().Trim();
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
