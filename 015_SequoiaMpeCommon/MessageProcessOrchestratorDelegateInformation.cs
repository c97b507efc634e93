/*
 * Holds three settable callbacks over a service proxy: one returns an entity paired with a lock
 * token, and two actions each take a proxy, entity, credential and lock token.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Mpe.Common
{
    public class MessageProcessOrchestratorDelegateInformation<TServiceProxy>
    {
        /// <summary>
        /// Delegate used for action processing
        /// </summary>
        public Func<TServiceProxy, SequoiaEntityDetail> GetEntityDelegate { get; set; }
        public Action<TServiceProxy, ISequoiaEntity, ICredential, ILockToken> ProcessRequestDelegate { get; set; }
        public Action<TServiceProxy, ISequoiaEntity, ICredential, ILockToken> AfterProcessRequestDelegate { get; set; }
    }
}
