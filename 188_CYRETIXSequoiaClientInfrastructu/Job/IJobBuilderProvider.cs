/*
 * Returns IJobBuilder instances for a given source object, which is untyped.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    public interface IJobBuilderProvider
    {
        IEnumerable<IJobBuilder> GetBuilders(object objectToCreateJobFrom);
    }
}
