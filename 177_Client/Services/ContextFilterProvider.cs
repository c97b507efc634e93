/*
 * Builds one query text from a base query and the filters of every registered context that applies
 * to a given object. The applicable filters are each wrapped in parentheses and joined with "and",
 * followed by the base query. A not-deleted condition is then put in front, unless the text
 * already mentions IsDeleted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	public class ContextFilterProvider : IContextFilterProvider
	{
		private readonly List<IQueryFilterContext> m_QueryFilterContexts;

		#region Constructors

		public ContextFilterProvider()
		{
			m_QueryFilterContexts = new List<IQueryFilterContext>();
		}

		#endregion

		#region IContextFilterProvider Members

		public ISequoiaQuery ProvideFilteredQuery(ISequoiaQuery queryToAmend, object context)
		{
			var applicableQueryContexts = m_QueryFilterContexts.Where(x => x.AppliesToContext(context)).ToArray();

			// When no context applies, the query is returned as is, without the IsDeleted
			// condition.
			if (applicableQueryContexts.Length == 0)
			{
				return queryToAmend;
			}

			var builder = new StringBuilder();

			foreach (var queryFilterContext in applicableQueryContexts)
			{
				var query = queryFilterContext.GetQuery(context);

				if (query == null)
				{
					continue;
				}

				if (builder.Length > 0)
				{
					builder.Append(" and ");
				}

				// For filters A and B and base Q, the text becomes "(A) and (B) and (Q)", and then
				// "([IsDeleted] = false) and (A) and (B) and (Q)".
				builder.AppendFormat("({0})", query.QueryValue);
			}

			if (builder.Length > 0)
			{
				builder.Append(" and ");
			}

			builder.AppendFormat("({0})", queryToAmend.QueryValue);

			AppendIsDeleted(builder);

			return new SequoiaQuery(builder.ToString());
		}

		private void AppendIsDeleted(StringBuilder builder)
		{
			// This is a case-sensitive substring test, so any occurrence of IsDeleted, in a field
			// or a value, suppresses the extra condition.
			if (builder.ToString().Contains("IsDeleted"))
			{
				return;
			}

			if (builder.Length > 0)
			{
				builder.Insert(0, "([IsDeleted] = false) and ");
				return;
			}

			builder.Append("([IsDeleted] = false)");
		}

		#endregion

		#region IQueryFilterContextRegister Members

		public void Register(IQueryFilterContext contextToRegister)
		{
			// Duplicates by Equals are ignored; registration order sets the order of the filters.
			if (m_QueryFilterContexts.Contains(contextToRegister))
			{
				return;
			}

			m_QueryFilterContexts.Add(contextToRegister);
		}

		#endregion
	}
}
