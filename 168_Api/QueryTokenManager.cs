/*
 * Keeps server-side paging cursors ("query tokens") in an in-memory list, so a caller can read a
 * large result one page at a time by sending back the token it was given. ApplyFilter finds or
 * creates the token for a method name, slices the records by the token's Skip and Take, and hands
 * the token back only when a full page was returned. A timer started by Initialise removes expired
 * tokens every two minutes. System.Timers.Timer raises Elapsed on a thread-pool thread, so every
 * access to the list goes through m_SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Timers;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using FensaFen.Persistence;
using Timer = System.Timers.Timer;

namespace CYRETIX.Sequoia.Api
{
	public class QueryTokenManager : IQueryTokenManager, IDisposable, IQueryTokenFilter
	{
		private const double ExpireTokensIntervalMinutes = 2.0;

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			MethodBase.GetCurrentMethod().DeclaringType);

		private readonly object m_SyncRoot = new object();

		/// <summary>
		/// Tokens are matched on both TokenTypeName and Token, so a token value only works for the
		/// method name it was created for.
		/// </summary>
		private readonly List<IQueryToken> m_QueryTokens = new List<IQueryToken>();

		private Timer m_ExpireTokensTimer;
		private bool m_Disposed;

		public int TimeToLive
		{
			get; set;
		}

		public int PageSize { get; set; }

		/// <summary>
		/// Starts the expire timer.
		/// </summary>
		public void Initialise()
		{
			Logger.Debug("Initialising ExpireTokensTimer");
			m_ExpireTokensTimer = new Timer(TimeSpan.FromMinutes(ExpireTokensIntervalMinutes).TotalMilliseconds);
			m_ExpireTokensTimer.Elapsed += ExpireTokensTimerOnTick;
			m_ExpireTokensTimer.Start();
			Logger.Debug("ExpireTokensTimer as been started");
		}

		public bool QueryTokenExists(string methodName, string tokenValue)
		{
			lock (m_SyncRoot)
			{
				return m_QueryTokens.Count(token => token.TokenTypeName.Equals(methodName) && token.Token.Equals(tokenValue)) > 0;
			}
		}

		public IQueryToken GetQueryToken(string methodName, string tokenValue)
		{
			List<IQueryToken> queryTokens;
			lock (m_SyncRoot)
			{
				queryTokens =
					m_QueryTokens.Where(token => token.TokenTypeName.Equals(methodName) && token.Token.Equals(tokenValue)).
						ToList();
			}

			// Matches are copied under the lock and the first is picked outside it; null is
			// returned when nothing matches.
			return queryTokens.Count > 0 ? queryTokens.First() : null;
		}

		public EntityList<TBusinessObject> ApplyFilter<TBusinessObject>(string methodName, TokenBasedRequest request, SequoiaRecordListResponse response,
			EntityList<TBusinessObject> records) where TBusinessObject : Entity
		{
			// A result smaller than one page needs no cursor, so it is returned whole and no token
			// is checked or created.
			if (records.Count < PageSize)
			{
				return records;
			}

			bool tokenExists = QueryTokenExists(methodName, request.QueryToken);

			// A null or empty token starts a new cursor, but a non-empty value that is unknown, or
			// already expired and removed, raises an exception.
			if (!String.IsNullOrEmpty(request.QueryToken) && !tokenExists)
			{
				throw new Exception(String.Format("Invalid token provided:[{0}]", request.QueryToken));
			}

			IQueryToken queryToken = tokenExists ? GetQueryToken(methodName, request.QueryToken) : CreateQueryToken(methodName);

			// Example with PageSize 50 and 120 records: a new token has Skip 0 and Take 50, so
			// records 0 to 49 are kept here.
			records = new EntityList<TBusinessObject>(records.Skip(queryToken.Skip).Take(queryToken.Take));

			queryToken.Update(PageSize, TimeToLive);

			// If the number of records returned by the query equals the PageSize then we have to create a new query token for a future query.
			if (PageSize == records.Count)
			{
				// A slice shorter than PageSize leaves response.QueryToken unset, so the caller
				// gets no cursor to continue with.
				response.QueryToken = queryToken.Token;
			}

			return records;
		}

		private QueryToken CreateQueryToken(string tokenTypeName)
		{

			Logger.DebugFormat("Creating a new query token for type:[{0}]", tokenTypeName);

			QueryToken queryToken = new QueryToken
			{
				Skip = 0,
				Take = PageSize,
				TimeToExpire = DateTime.Now.AddMinutes(TimeToLive),
				Token = Guid.NewGuid().ToString(),
				TokenTypeName = tokenTypeName
			};

			lock (m_SyncRoot)
			{
				m_QueryTokens.Add(queryToken);
			}

			Logger.DebugFormat("Created a new token for type:[{0}] Detail:[{1}]", tokenTypeName, queryToken.ToDebugString());

			return queryToken;
		}

		private void ExpireTokensTimerOnTick(object sender, ElapsedEventArgs e)
		{
			lock (m_SyncRoot)
			{
				Logger.Trace("Looking for Query Tokens that have expired");

				// Expiry uses DateTime.Now, the same local clock that set TimeToExpire. Matches
				// are copied to a list first, so the list is not changed while it is being
				// enumerated.
				List<IQueryToken> expiredTokens = m_QueryTokens.Where(token => DateTime.Now > token.TimeToExpire).ToList();
				expiredTokens.ForEach(token =>
				{
					Logger.DebugFormat("Removing expired query token:[{0}]", token.ToDebugString());
					m_QueryTokens.Remove(token);
				});

				Logger.TraceFormat("Query Tokens expire finished. [{0}] query tokens removed.", expiredTokens.Count);
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Repeat calls do nothing, and Dispose(false) only sets the flag.
			if (m_Disposed)
			{
				return;
			}

			if (disposing)
			{
				// Dispose of disposable resources here.
				m_ExpireTokensTimer?.Dispose();
				m_ExpireTokensTimer = null;

				m_QueryTokens?.Clear();
			}

			m_Disposed = true;
		}

	}
}
