using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Provides ability to register objects (called context) that will be used to filter a select statement.
    /// </summary>
    /// <remarks>This interface is used by <see cref="InformationServices"/> to restrict any database querying to data that is relevant to the current context.</remarks>
    public interface IContextFilterProvider
    {
        /// <summary>
        /// Amends the provided query using the registered context to produced a filtered query.
        /// </summary>
        /// <param name="queryToAmend">The query to amend.</param>
        /// <param name="context">The filtering context.</param>
        /// <returns>A filtered query.</returns>
        ISequoiaQuery ProvideFilteredQuery(ISequoiaQuery queryToAmend, object context);

        /// <summary>
        /// Registers a filter context with the filter provider.
        /// </summary>
        /// <param name="contextToRegister">The context to register.</param>
        void Register(IQueryFilterContext contextToRegister);
    }
}
