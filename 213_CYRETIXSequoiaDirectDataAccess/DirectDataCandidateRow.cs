using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a database row that uses a candidate key
    /// </summary>
    public abstract class DirectDataCandidateRow : Dictionary<string, object>
    {
        public DirectDataCandidateRow(DataContextBase dataContext)
        {
            m_DataContext = dataContext;
        }

        ///<Summary>Returns the name of the primary key for the database row</Summary>
        public String PrimaryKeyName { get; protected set; }

        ///<Summary>Returns the name of the database table containing the row</Summary>
        public String TableName { get; protected set; }

        ///<Summary>Returns the primary key for the row</Summary>
        public Guid LookupPrimaryKey()
        {
            return m_DataContext.ExecuteSelectStrategy(this);
        }

        private DataContextBase m_DataContext;
    }
}
