namespace CYRETIX.Sequoia.Common.PetaPoco {
    using System.Data.Common;

    /// <summary>
    /// PetaPoco's Database under this namespace (where the product kept PetaPoco's source), handed on to stubs/PetaPoco;
    /// its transactions are this namespace's <see cref="ITransaction"/>.
    /// </summary>
    public class Database : global::PetaPoco.Database {
        public Database(string connectionStringName) : base(connectionStringName) {
        }

        public Database(string connectionString, string providerName) : base(connectionString, providerName) {
        }

        public Database(string connectionString, DbProviderFactory provider) : base(connectionString, provider) {
        }

        public new ITransaction GetTransaction() {
            return new Transaction(base.GetTransaction());
        }

        private class Transaction : ITransaction {
            private readonly global::PetaPoco.ITransaction m_Transaction;

            public Transaction(global::PetaPoco.ITransaction transaction) {
                m_Transaction = transaction;
            }

            public void Complete() {
                m_Transaction.Complete();
            }

            public void Dispose() {
                m_Transaction.Dispose();
            }
        }
    }

    /// <summary>Opens the databases of <see cref="PetaPocoDatabase"/>.</summary>
    public static class DatabaseProvider {
        /// <summary>The database of the named connection string of the program's configuration.</summary>
        public static Database MakeConnection(string connectionStringName) {
            return new Database(connectionStringName);
        }

        public static Database MakeConnection(string connectionString, string providerName) {
            return new Database(connectionString, providerName);
        }
    }

    /// <summary>The table a POCO maps to, as an <see cref="IMapper"/> fills it in.</summary>
    public class TableInfo {
        public string TableName { get; set; }
        public string PrimaryKey { get; set; }
        public bool AutoIncrement { get; set; }
        public string SequenceName { get; set; }
    }

    /// <summary>PetaPoco's Ignore under this namespace: the property is not a column.</summary>
    public class IgnoreAttribute : global::PetaPoco.IgnoreAttribute {
    }
}
