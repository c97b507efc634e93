using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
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

        // A logged-in user with no import air badges opens the agent inventory list: the live list adds the user's badge filter to the
        // folder's query and parses it into the predicate of the list's rows, which then match no agent inventory (rather than fail)
        [Fact]
        public void UserWithoutBadgesGetsAnAgentInventoryFilterThatMatchesNothing()
        {
            var user = BusinessObjectFunctions.Create<User>(new PersistenceManager());
            var persistence = AnsweringProxy.For<IPersistenceController>(new Dictionary<string, object>
            {
                { "get_LoggedInUser", user }, { "FetchEntities", new List<Badge>() }
            });
            var persistenceService = AnsweringProxy.For<IPersistenceControllerService>(new Dictionary<string, object> { { "CreatePersistenceController", persistence } });
            var filters = new ContextFilterProvider();
            filters.Register(new AgentInventoryFilterContextProvider(persistenceService));

            var query = filters.ProvideFilteredQuery(new SequoiaQuery("[AgentCode] = 'ABC'"), new AgentInventoryListProviderArgs());
            var predicate = CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(CriteriaOperator.Parse(query.QueryValue));

            Assert.Empty(new[] { new AgentInventoryRow { AgentCode = "ABC" } }.AsQueryable().Where(predicate));
        }
    }
}
