using System;
using System.Collections.Generic;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Ctc.Validation;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using CYRETIX.Sequoia.ValidationRulesEngine;
using Microsoft.Practices.Composite.Events;
using Xunit;

namespace Backend.Tests.ClientCtc
{
    public class CtcValidationControllerTests
    {
        private const string Rules = @"{
  'ValidationContexts': [ { 'ValidationContextName': 'SendDeclaration', 'RuleIdentifiers': [ '11111111-1111-1111-1111-111111111111' ] } ],
  'Rules': [
    { 'Identifier': '11111111-1111-1111-1111-111111111111', 'PropertyPath': '', 'RuleName': 'LrnRequired',
      'Expression': 'obj.Instance.LocalReferenceNumber != null', 'ErrorMessage': 'A local reference number is required', 'Severity': 'Error' }
  ] }";

        // The controller loads the CTC rules in the background when it is made; a declaration sent before that load ends must
        // still be checked against the rules, and once the load ends each broken rule is still reported once
        [Fact]
        public void ADeclarationValidatedBeforeTheBackgroundLoadEndsIsCheckedAndEachRuleRunsOnce()
        {
            var threadPool = new DeferredThreadPool();
            var controller = new CtcValidationController(new ValidationRuleController(), new RulesLookup(), new EventAggregator(), threadPool);
            var declaration = new Ncts5DeclarationHeliosDto();

            var beforeLoadEnds = controller.Validate(declaration, "SendDeclaration");
            threadPool.RunQueued();
            var afterLoadEnds = controller.Validate(declaration, "SendDeclaration");

            Assert.Equal("LrnRequired", Assert.Single(beforeLoadEnds).RuleName);
            Assert.Equal("LrnRequired", Assert.Single(afterLoadEnds).RuleName);
        }

        // Holds the queued work until the test runs it, as a thread pool that has not got to it yet
        private class DeferredThreadPool : IThreadPoolWrapper
        {
            private readonly List<Action<object>> m_Queued = new List<Action<object>>();

            public void QueueUserWorkItem(Action<object> workItem) => m_Queued.Add(workItem);

            public void QueueUserWorkItem(Action<object> workItem, object state) => m_Queued.Add(workItem);

            public void RunQueued()
            {
                foreach (var workItem in m_Queued)
                {
                    workItem(null);
                }
                m_Queued.Clear();
            }
        }

        // The lookup cache holding the one CTC validation rules row
        private class RulesLookup : ISequoiaEntityLookupService
        {
            public IEnumerable<ISequoiaEntity> Lookup(Type entityType, ISequoiaQuery filterQuery)
            {
                return new ISequoiaEntity[] { new CtcValidationRulesLookup { ValidationRules = Rules } };
            }
        }
    }
}
