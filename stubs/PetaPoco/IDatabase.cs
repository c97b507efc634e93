// Stand-in for PetaPoco: the IDatabase interface that Database implements.
using System;
using System.Collections.Generic;
using System.Data;

namespace PetaPoco
{
    public interface IDatabase : IDisposable
    {
        string ConnectionString { get; }

        int CommandTimeout { get; set; }

        bool KeepConnectionAlive { get; set; }

        bool EnableAutoSelect { get; set; }

        string LastSQL { get; }

        object[] LastArgs { get; }

        IDbConnection Connection { get; }

        void OpenSharedConnection();
        void CloseSharedConnection();
        ITransaction GetTransaction();
        void BeginTransaction();
        void CompleteTransaction();
        void AbortTransaction();
        int Execute(string sql, params object[] args);
        int Execute(Sql sql);
        T ExecuteScalar<T>(string sql, params object[] args);
        T ExecuteScalar<T>(Sql sql);
        IEnumerable<T> Query<T>(string sql, params object[] args);
        IEnumerable<T> Query<T>(Sql sql);
        List<T> Fetch<T>(string sql, params object[] args);
        List<T> Fetch<T>(Sql sql);
        Page<T> Page<T>(long page, long itemsPerPage, string sql, params object[] args);
        Page<T> Page<T>(long page, long itemsPerPage, Sql sql);
        T Single<T>(string sql, params object[] args);
        T Single<T>(Sql sql);
        T Single<T>(object primaryKey);
        T SingleOrDefault<T>(string sql, params object[] args);
        T SingleOrDefault<T>(Sql sql);
        T SingleOrDefault<T>(object primaryKey);
        T First<T>(string sql, params object[] args);
        T First<T>(Sql sql);
        T FirstOrDefault<T>(string sql, params object[] args);
        T FirstOrDefault<T>(Sql sql);
        bool Exists<T>(object primaryKey);
        bool Exists<T>(string sqlCondition, params object[] args);
        List<T1> Fetch<T1, T2>(string sql, params object[] args);
        List<T1> Fetch<T1, T2, T3>(string sql, params object[] args);
        List<T1> Fetch<T1, T2, T3, T4>(string sql, params object[] args);
        List<T1> Fetch<T1, T2>(Sql sql);
        List<T1> Fetch<T1, T2, T3>(Sql sql);
        List<T1> Fetch<T1, T2, T3, T4>(Sql sql);
        List<TRet> Fetch<T1, T2, TRet>(Func<T1, T2, TRet> cb, string sql, params object[] args);
        List<TRet> Fetch<T1, T2, T3, TRet>(Func<T1, T2, T3, TRet> cb, string sql, params object[] args);
        List<TRet> Fetch<T1, T2, T3, T4, TRet>(Func<T1, T2, T3, T4, TRet> cb, string sql, params object[] args);
        List<TRet> Fetch<T1, T2, T3, T4, T5, TRet>(Func<T1, T2, T3, T4, T5, TRet> cb, string sql, params object[] args);
        List<TRet> Fetch<T1, T2, TRet>(Func<T1, T2, TRet> cb, Sql sql);
        List<TRet> Fetch<T1, T2, T3, TRet>(Func<T1, T2, T3, TRet> cb, Sql sql);
        List<TRet> Fetch<T1, T2, T3, T4, TRet>(Func<T1, T2, T3, T4, TRet> cb, Sql sql);
        List<TRet> Fetch<T1, T2, T3, T4, T5, TRet>(Func<T1, T2, T3, T4, T5, TRet> cb, Sql sql);
        IEnumerable<TRet> Query<T1, T2, TRet>(Func<T1, T2, TRet> cb, string sql, params object[] args);
        IEnumerable<TRet> Query<T1, T2, TRet>(Func<T1, T2, TRet> cb, Sql sql);
        IEnumerable<TRet> Query<TRet>(Type[] types, Delegate cb, string sql, params object[] args);
        object Insert(object poco);
        object Insert(string tableName, string primaryKeyName, object poco);
        object Insert(string tableName, string primaryKeyName, bool autoIncrement, object poco);
        int Update(object poco);
        int Update(object poco, object primaryKeyValue);
        int Update(object poco, IEnumerable<string> columns);
        int Update(string tableName, string primaryKeyName, object poco);
        int Update(string tableName, string primaryKeyName, object poco, object primaryKeyValue);
        int Update(string tableName, string primaryKeyName, object poco, object primaryKeyValue, IEnumerable<string> columns);
        int Update<T>(string sql, params object[] args);
        int Update<T>(Sql sql);
        int Delete(object poco);
        int Delete(string tableName, string primaryKeyName, object poco);
        int Delete(string tableName, string primaryKeyName, object poco, object primaryKeyValue);
        int Delete<T>(object pocoOrPrimaryKey);
        int Delete<T>(string sql, params object[] args);
        int Delete<T>(Sql sql);
        bool IsNew(object poco);
        void Save(object poco);
        void Save(string tableName, string primaryKeyName, object poco);
    }
}
