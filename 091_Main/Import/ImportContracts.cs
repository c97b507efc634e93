/*
 * Declares the contracts an import is built from. A source provider hands out each table's data as
 * an Xml stream. A behaviour object holds the error-tolerance switches and decides which tables
 * and triggers may be touched. Importers and deleters come from factories and report per-row
 * outcomes through events. The event argument types carry those outcomes and cannot be changed
 * after construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy.Import
{
    /// <summary>
    /// Gives the source data (a DataTable written as Xml with its schema) of each table to import
    /// </summary>
    public interface ISourceDataProvider
    {
        /// <summary>
        /// The stream holds the table's DataTable written as Xml with its schema.
        /// DatabaseTableReader.ReadSourceDataTable disposes it and treats a null return as "no
        /// source data", throwing InvalidOperationException.
        /// </summary>
        Stream GetStreamForTable(Table table);

        /// <summary>
        /// Lets a caller test for source data without opening a stream.
        /// </summary>
        bool SourceExistsForTable(Table table);
    }

    public interface IImportEngineBehavior
    {
        /// <summary>
        /// These are settable switches; each Ignore flag names one kind of error, and
        /// ShouldThrowException answers for a single caught exception.
        /// </summary>
        bool ExitOnError { get; set; }
        bool IgnoreForeignKeyConstraint { get; set; }
        bool IgnoreNullValueErrors { get; set; }
        bool IgnorePrimaryKeyConstraint { get; set; }
        bool IgnoreDuplicateRowErrors { get; set; }
        bool IgnoreRowAddErrors { get; set; }
        bool IgnoreColumnUpdateErrors { get; set; }

        bool ShouldThrowException(Exception exception);

        /// <summary>
        /// The rules dictionary is keyed by table name; RecordMatchingRulesReader builds it to
        /// ignore case. The loaded schema is passed alongside, so the answer can depend on both
        /// rules and tables.
        /// </summary>
        bool CanProcessTable(string tableName, IDictionary<string, RecordMatchingRule> recordMatchingRules, Database databaseSchema);

        bool CanDisableTrigger(string triggerName);
    }

    public interface ITableImporter
    {
        /// <summary>
        /// Handlers learn about each updated record, failed add, failed column write and rejected
        /// row through these events rather than through return values.
        /// </summary>
        event EventHandler<RecordStatusChangedEventArgs> RecordStatusChanged;
        event EventHandler<RecordAddErrorEventArgs> RecordAddError;
        event EventHandler<ColumnUpdateErrorEventArgs> ColumnUpdateError;
        event EventHandler<RowChangesRejectedEventArgs> RowChangesRejected;

        void Import(ImportInfo importInfo);
    }

    public interface ITableImporterFactory
    {
        ITableImporter GetTableImporter();
    }

    public interface IRecordDeleter
    {
        event EventHandler<RowDeletedEventArgs> RowDeleted;
        event EventHandler<RowChangesRejectedEventArgs> RowChangesRejected;

        void DeleteRecords(ImportInfo importInfo);
    }

    public interface IRecordDeleterFactory
    {
        IRecordDeleter GetRecordDeleter();
    }

    public interface IDataTableImportActions
    {
        event EventHandler<RecordStatusChangedEventArgs> RecordStatusChanged;
        event EventHandler<RecordAddErrorEventArgs> RecordAddError;
        event EventHandler<ColumnUpdateErrorEventArgs> ColumnUpdateError;

        /// <summary>
        /// The comparable table is the export-shaped read used to compare rows. Changes are written
        /// into the updatable table, which is the stored-form read. Because it is passed by ref, an
        /// implementation may assign a new table, and the caller's variable then refers to that new
        /// one.
        /// </summary>
        void UpdateExistingRows(IEnumerable<DataRow> existingSourceRows, DataTable comparableDestinationTable, ref DataTable updatableDestinationTable, ImportInfo importInfo);

        /// <summary>
        /// Also passed by ref, so the destination table the caller holds afterwards may be a
        /// different instance.
        /// </summary>
        void AddNewRows(List<DataRow> sourceRows, ref DataTable destinationTable, ImportInfo importInfo);
    }

    public class RecordStatusChangedEventArgs : EventArgs
    {
        public enum RecordStatus
        {
            /// <summary>
            /// Updated is the only status, so every RecordStatusChanged event reports a change to
            /// an existing record.
            /// </summary>
            Updated
        }

        /// <summary>
        /// Every property has a private setter and is set only in the constructor, so handlers see
        /// fixed values.
        /// </summary>
        public string TableName { get; private set; }
        public Guid PrimaryKeyId { get; private set; }
        public RecordStatus Status { get; private set; }
        public string Message { get; private set; }
        /// <summary>
        /// Old and new values are typed object, so they carry whatever the column held, DBNull
        /// included.
        /// </summary>
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }

        public RecordStatusChangedEventArgs(string tableName, Guid primaryKeyId, RecordStatus status, string message, object oldValue, object newValue)
        {
            TableName = tableName;
            PrimaryKeyId = primaryKeyId;
            Status = status;
            Message = message;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }

    public class RecordAddErrorEventArgs : EventArgs
    {
        public string TableName { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }

        public RecordAddErrorEventArgs(string tableName, string message, Exception exception)
        {
            TableName = tableName;
            Message = message;
            Exception = exception;
        }
    }

    public class ColumnUpdateErrorEventArgs : EventArgs
    {
        public string TableName { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }
        /// <summary>
        /// Both primary keys are carried because a matched record is paired by its match fields,
        /// and the source and destination rows can have different ids. Both column values are given
        /// as strings.
        /// </summary>
        public Guid SourceRecordPrimaryKeyId { get; private set; }
        public Guid DestinationRecordPrimaryKeyId { get; private set; }
        public string ColumnName { get; private set; }
        public string SourceColumnValue { get; private set; }
        public string DestinationColumnValue { get; private set; }

        public ColumnUpdateErrorEventArgs(string tableName, string message, Exception exception, Guid sourceRecordPrimaryKeyId,
                                          Guid destinationRecordPrimaryKeyId, string columnName, string sourceColumnValue, string destinationColumnValue)
        {
            TableName = tableName;
            Message = message;
            Exception = exception;
            SourceRecordPrimaryKeyId = sourceRecordPrimaryKeyId;
            DestinationRecordPrimaryKeyId = destinationRecordPrimaryKeyId;
            ColumnName = columnName;
            SourceColumnValue = sourceColumnValue;
            DestinationColumnValue = destinationColumnValue;
        }
    }
}
