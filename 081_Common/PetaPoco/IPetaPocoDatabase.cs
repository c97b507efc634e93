/*
 * Disposable data access contract whose methods take schema, table and primary key names as
 * strings. It fetches typed results, inserts, updates, deletes by Guid key or where clause, and
 * runs raw SQL; ITransaction is a separate disposable with Complete.
 */
namespace CYRETIX.Sequoia.Common.PetaPoco {
    using System;
    using System.Collections.Generic;

    public interface IPetaPocoDatabase : IDisposable {
        object Insert(string schemaName, string tableName, string primaryKeyName, object poco);
        void Update(string schemaName, string tableName, string primaryKeyName, object poco);
        T FetchSingle<T>(string schemaName, string tableName, string primaryKeyName, Guid primaryKeyValue);
        T FetchSingle<T>(string schemaName, string tableName, string whereClause);
        IList<T> Fetch<T>(string schemaName, string tableName, string whereClause);
        IList<T> FetchAll<T>(string schemaName, string tableName);
        IList<T> FetchAll<T>(string query);
        bool HardDeleteSingle(string schemaName, string tableName, string primaryKeyName, Guid primaryKeyValue);
        /// <summary>
        /// The soft delete overloads take the name of a soft delete column and restrict T to
        /// reference types.
        /// </summary>
        bool SoftDeleteSingle<T>(string schemaName, string tableName, string softDeleteName, string primaryKeyName, Guid primaryKeyValue) where T : class;
        bool SoftDeleteSingle<T>(string schemaName, string tableName, string softDeleteName, string primaryKeyName, string whereClause) where T : class;
        int Execute(string sql);
    }

    public interface ITransaction : IDisposable {
        void Complete();
    }
}
