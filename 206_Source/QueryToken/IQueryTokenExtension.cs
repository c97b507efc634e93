/*
 * WCF instance-context extension that carries a settable query token manager.
 */
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public interface IQueryTokenExtension : IExtension<InstanceContext>
    {
        IQueryTokenManager QueryTokenManager { get; set; }
    }
}
