using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IQueryFilterContext 
    {
        /// <summary>
        /// This method is called when the QueryBuilder is asked for a filter for a given context object, in here the
        /// view or presenter can provide query information.
        /// </summary>
        /// <param name="context">The context object.</param>
        /// <returns></returns>
        ISequoiaQuery GetQuery(object context);

        /// <summary>
        /// Does the filter apply to the test object.
        /// </summary>
        /// <param name="testObject">The test object.</param>
        /// <returns>True if the filter applies to the test object</returns>
        bool AppliesToContext(object testObject);
    }
}
