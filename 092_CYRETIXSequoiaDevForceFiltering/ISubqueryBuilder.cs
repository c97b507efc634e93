using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// Interface for SubqueryBuilder
    /// </summary>
    public interface ISubqueryBuilder
    {
        /// <summary>
        /// The RdbQuery being built and returned by this class.
        /// </summary>
        RdbQuery Query { get; }

        /// <summary>
        /// Method to add an EntityQueryClause to the Query in whatever structure the implementing class chooses.
        /// </summary>
        /// <param name="entityQueryClause"></param>
        /// <returns></returns>
        RdbQuery AddQueryClause(EntityQueryClause entityQueryClause);
    }
}
