/*
 * Empty fault contract; its type alone marks a duplicate job reference.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract]
    public class DuplicateJobReferenceFault
    {
    }
}
