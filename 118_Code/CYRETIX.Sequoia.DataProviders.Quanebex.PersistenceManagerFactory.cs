/*
 * Creates PersistenceManager objects for the "default" data source and logs each one in before
 * returning it. One method gives plain managers; the other also sets default save options so saves
 * run as transactions. Each call builds and returns a new manager, so callers share no state
 * through this factory.
 */
using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	internal class PersistenceManagerFactory
	{
		internal PersistenceManager CreatePersistenceManager()
		{
			ILoginCredential loginCredential = new LoginCredential(String.Empty, String.Empty, string.Empty);

			PersistenceManager persistenceManager = new PersistenceManager(true, "default");
			// The credential's three fields are all String.Empty; the manager is logged in before
			// the caller gets it.
			persistenceManager.Login(loginCredential);

			return persistenceManager;
		}

		internal PersistenceManager CreateTransactionAwarePersistenceManager()
		{
			ILoginCredential loginCredential = new LoginCredential(String.Empty, String.Empty, string.Empty);

			PersistenceManager persistenceManager = new PersistenceManager(true, "default");

			// Saves through this manager default to using the distributed transaction coordinator,
			// with ReadCommitted isolation and a one-minute timeout.
			UseDTCOption useDTCOption = UseDTCOption.AlwaysUse;
			System.Transactions.IsolationLevel isolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
			TimeSpan tranactionTimeout = TimeSpan.FromMinutes(1);

			TransactionSettings transactionSettings = new TransactionSettings(useDTCOption, isolationLevel, tranactionTimeout);

			// Both settings go on DefaultSaveOptions before Login, so the manager is fully
			// configured when returned.
			persistenceManager.DefaultSaveOptions.TransactionSettings = transactionSettings;
			persistenceManager.DefaultSaveOptions.IsTransactional = true;
			persistenceManager.Login(loginCredential);

			return persistenceManager;
		}
	}
}
