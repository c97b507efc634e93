/*
 * Pulls the caller's credential out of a WCF operation context's incoming message headers, using
 * the given domain entities provider, and refuses to continue when none is found.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common;

namespace CYRETIX.Sequoia.Mpe.Common
{
   public  class CredentialResolver
    {
        /// <summary>
        /// Extracts Credential off request header
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public ICredential GetCredentialFromOperationContext(OperationContext context, IDomainEntitiesProvider domainEntitiesProvider)
        {               
            var requestCredential = context.IncomingMessageHeaders.GetRequest<ICredential>(domainEntitiesProvider);
            // A null result becomes an InvalidOperationException, so callers never receive null
            // and need no null check of their own.
            if (requestCredential == null) { throw new InvalidOperationException("Credentials could not be found in the request headers. The request can not be processed"); }
            return requestCredential;
        }
    }
}
