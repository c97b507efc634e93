/*
 * Holds the session credential. It can be stored once, a second store throws, and GetCredential
 * returns null until a credential is stored.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	public class CredentialService : ICredentialService
	{
		private ICredential m_Credential;

		#region ICredentialService Members

		public void StoreCredential(ICredential credential)
		{
			// Storing null leaves the slot empty, so a later store still succeeds.
			if (m_Credential != null)
			{
				throw new ArgumentException("credential");
			}

			m_Credential = credential;
		}

		public ICredential GetCredential()
		{
			return m_Credential;
		}

		#endregion
	}
}
