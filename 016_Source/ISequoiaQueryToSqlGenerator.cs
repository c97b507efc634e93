using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Interface contract that exposes methods to convert a sequoia query to its sql equivalent
    /// </summary>
    public interface ISequoiaQueryToSqlGenerator
    {
        /// <summary>
        /// Used to get a sql where clause from a sequoia query
        /// </summary>
        /// <param name="sequoiaQuery"></param>
        /// <returns></returns>
        SqlWhereClause GetWhereClause(ISequoiaQuery sequoiaQuery);
    }
}
