/*
 * Holds the switches that tell the import engine which errors to tolerate and which tables and
 * triggers to touch. ShouldThrowException sorts a failure by a text fragment found in its message
 * and answers from the matching ignore flag. CanProcessTable requires both a record matching rule
 * and a schema table for the name before it consults an optional callback. CanDisableTrigger uses
 * its callback when one is set, and otherwise a lazily created trigger list.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    public class ImportEngineBehavior : IImportEngineBehavior
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public bool ExitOnError { get; set; }
        public bool IgnoreForeignKeyConstraint { get; set; }
        public bool IgnoreNullValueErrors { get; set; }
        public bool IgnorePrimaryKeyConstraint { get; set; }
        public bool IgnoreDuplicateRowErrors { get; set; }
        public bool IgnoreRowAddErrors { get; set; }
        public bool IgnoreColumnUpdateErrors { get; set; }
        public Func<string, bool> CanProcessTableCallback { get; set; }
        public Func<string, bool> CanDisableTriggerCallback { get; set; }
        private TriggerListReader m_TriggerListReader;

        /// <summary>
        /// Each read returns a new instance that tolerates every listed error kind and does not
        /// exit on error; both callbacks are left null.
        /// </summary>
        public static IImportEngineBehavior Default
        {
            get
            {
                return new ImportEngineBehavior
                    {
                        ExitOnError = false,
                        IgnoreForeignKeyConstraint = true,
                        IgnoreDuplicateRowErrors = true,
                        IgnorePrimaryKeyConstraint = true,
                        IgnoreNullValueErrors = true,
                        IgnoreColumnUpdateErrors = true,
                        IgnoreRowAddErrors = true
                    };
            }
        }

        /// <summary>
        /// Checks run in order and the first message fragment found decides; a message that matches
        /// none of them returns true. For example, a primary key violation with
        /// IgnorePrimaryKeyConstraint set to true is logged as ignored and returns false.
        /// </summary>
        public bool ShouldThrowException(Exception exception)
        {
            if (exception.Message.Contains("conflicted with the REFERENCE constraint"))
            {
                LogException(exception, IgnoreForeignKeyConstraint);
                return !IgnoreForeignKeyConstraint;
            }
            if (exception.Message.Contains("The INSERT statement conflicted with the FOREIGN KEY constraint"))
            {
                LogException(exception, IgnoreForeignKeyConstraint);
                return !IgnoreForeignKeyConstraint;
            }
            if (exception.Message.Contains("Violation of PRIMARY KEY constraint"))
            {
                LogException(exception, IgnorePrimaryKeyConstraint);
                return !IgnorePrimaryKeyConstraint;
            }
            if (exception.Message.Contains("Cannot insert duplicate key row"))
            {
                LogException(exception, IgnoreDuplicateRowErrors);
                return !IgnoreDuplicateRowErrors;
            }
            // This fragment matches the duplicate key error raised by a .NET dictionary add, so it
            // shares the duplicate row flag.
            if (exception.Message.Contains("An item with the same key has already been added"))
            {
                LogException(exception, IgnoreDuplicateRowErrors);
                return !IgnoreDuplicateRowErrors;
            }
            if (exception.Message.Contains("column does not allow nulls"))
            {
                LogException(exception, IgnoreNullValueErrors);
                return !IgnoreNullValueErrors;
            }

            return true;
        }

        private void LogException(Exception exception, bool flag)
        {
            // Writes through Trace rather than the class logger, tagging whether the error will be
            // ignored.
            var flagString = flag ? "[IGNORED] " : "[THROWN] ";
            Trace.WriteLine(string.Format("{0} A row could not be updated due to the following exception: [{1}]", flagString, exception.Message));
        }

        public bool CanProcessTable(string tableName, System.Collections.Generic.IDictionary<string, RecordMatchingRule> recordMatchingRules, Database databaseSchema)
        {
            RecordMatchingRule recordMatchingRule;
            if (!recordMatchingRules.TryGetValue(tableName, out recordMatchingRule))
            {
                Logger.Debug(x => x.Message("RecordMatching rules does not contain any information about {0}", tableName));
                return false;
            }

            // The name is split on dots, so "dbo.Country" gives schema "dbo" and table "Country".
            // A name without a dot makes Skip(1).First() throw, and segments after the second are
            // ignored.
            var schemaName = tableName.Split('.').First();
            var schemaTable = tableName.Split('.').Skip(1).First();

            Logger.Debug(x => x.Message("Looking for table {0} in schema {1}", schemaTable, schemaName));
            if(!databaseSchema.Tables.Any(x=> schemaTable.Equals(x.TableName, StringComparison.InvariantCultureIgnoreCase)
                && schemaName.Equals(x.SchemaName, StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("Database schema rules does not contain any information about {0}", tableName));
                return false;

            }

            // With no callback set, every table that passed both checks is processed.
            return CanProcessTableCallback == null || CanProcessTableCallback(tableName);
            
        }

        /// <summary>
        /// Without a callback, returns true only when the trigger list has an entry with that name,
        /// compared case-insensitively, that is flagged DisableDuringImport.
        /// </summary>
        public bool CanDisableTrigger(string triggerName)
        {
            return CanDisableTriggerCallback == null
                       ? GetTriggerListReader().Triggers.Count(
                           trigger => trigger.Name.Equals(triggerName, StringComparison.OrdinalIgnoreCase) && trigger.DisableDuringImport) >
                         0
                       : CanDisableTriggerCallback(triggerName);
        }

        /// <summary>
        /// Creates the reader on first use and reuses it for the life of this instance.
        /// </summary>
        private TriggerListReader GetTriggerListReader()
        {
            return m_TriggerListReader ?? (m_TriggerListReader = new TriggerListReader());
        }
    }
}
