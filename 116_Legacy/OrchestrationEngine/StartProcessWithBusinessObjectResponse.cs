/*
 * Empty message contract returned once a business object start request is sent.
 */
using System.ServiceModel;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    [MessageContract]
    public class StartProcessWithCyretixBusinessObjectResponse
    {
       
    }
}
