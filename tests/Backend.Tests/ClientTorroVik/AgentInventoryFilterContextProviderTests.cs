using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Query;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using Xunit;
using Badge = CYRETIX.Sequoia.BusinessObjectModel.Badge;
using BusinessObjectFunctions = CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectFunctions;
using User = CYRETIX.Sequoia.BusinessObjectModel.User;

namespace Backend.Tests.ClientTorroVik
{
    [Collection("Dynamic LINQ")]
    public class AgentInventoryFilterContextProviderTests
    {
        public class AgentInventoryRow
        {
            public string AgentCode { get; set; }
            public bool IsDeleted { get; set; }
        }

        /// <summary>Answers each call by the name of its method.</summary>
        private sealed class Answers : IInterceptor
        {
            private readonly Func<string, object> m_Answer;

            public Answers(Func<string, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                invocation.ReturnValue = m_Answer(invocation.Method.Name);
            }
        }

        // A logged-in user with no import air badges opens the agent inventory list: the live list adds the user's badge filter to the
        // folder's query and parses it into the predicate of the list's rows, which then match no agent inventory (rather than fail)
        [Fact]
        public void UserWithoutBadgesGetsAnAgentInventoryFilterThatMatchesNothing()
        {
            var proxies = new ProxyGenerator();
            var user = BusinessObjectFunctions.Create<User>(new PersistenceManager());
            var persistence = proxies.CreateInterfaceProxyWithoutTarget<IPersistenceController>(new Answers(name =>
                name == "get_LoggedInUser" ? (object)user : name == "FetchEntities" ? new List<Badge>() : null));
            var persistenceService = proxies.CreateInterfaceProxyWithoutTarget<IPersistenceControllerService>(new Answers(name =>
                name == "CreatePersistenceController" ? persistence : null));
            var filters = new ContextFilterProvider();
            filters.Register(new AgentInventoryFilterContextProvider(persistenceService));

            var query = filters.ProvideFilteredQuery(new SequoiaQuery("[AgentCode] = 'ABC'"), new AgentInventoryListProviderArgs());
            var predicate = CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(CriteriaOperator.Parse(query.QueryValue));

            Assert.Empty(new[] { new AgentInventoryRow { AgentCode = "ABC" } }.AsQueryable().Where(predicate));
        }
    }
}
