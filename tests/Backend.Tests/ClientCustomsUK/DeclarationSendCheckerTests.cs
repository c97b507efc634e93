/*
 * Tests DeclarationSendChecker's question before sending, using three declarations built in one
 * PersistenceManager. Each message box is a proxy that gives one fixed answer and records the
 * method names it is called with into a shared list. The length of that list shows whether the
 * checker asked. The two unlinked-import checks ask once each, so the count is 2. The linked
 * import and the export ask nothing, so the count stays at 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.ClientCustomsUK
{
    public class DeclarationSendCheckerTests
    {
        // Before a declaration is sent: an import declaration that is not linked to an agent inventory record goes only if the
        // user answers yes; an import linked to its inventory record and an export go without a question
        [Fact]
        public void UnlinkedImportIsSentOnlyWhenTheUserConfirms()
        {
            // One manager holds every entity, so the declaration, its type and the inventory
            // record can be linked to each other.
            var manager = new PersistenceManager();
            var import = NewDeclaration(manager, true);
            var export = NewDeclaration(manager, false);
            var linked = NewDeclaration(manager, true);
            var inventory = manager.CreateEntity<CYRETIX.Sequoia.BusinessObjectModel.AgentInventory>();
            // The key is set through the indexer before AddToManager, as NewDeclaration also does.
            inventory["AgentInventoryID"] = Guid.NewGuid();
            inventory.AddToManager();
            linked.AgentInventory = inventory;

            var asked = new List<string>();
            // The same unlinked import gives true with a Yes answer and false with a No answer,
            // and each call adds one entry to asked.
            Assert.True(new DeclarationSendChecker(MessageBox(PromptQuestionResult.Yes, asked)).CheckUserWantsToSendNonInventoryLinkedImportDeclaration(import));
            Assert.False(new DeclarationSendChecker(MessageBox(PromptQuestionResult.No, asked)).CheckUserWantsToSendNonInventoryLinkedImportDeclaration(import));
            Assert.Equal(2, asked.Count);

            // Both calls are answered No, yet both return true. If either checker had asked, the
            // count would pass 2.
            Assert.True(new DeclarationSendChecker(MessageBox(PromptQuestionResult.No, asked)).CheckUserWantsToSendNonInventoryLinkedImportDeclaration(linked));
            Assert.True(new DeclarationSendChecker(MessageBox(PromptQuestionResult.No, asked)).CheckUserWantsToSendNonInventoryLinkedImportDeclaration(export));
            Assert.Equal(2, asked.Count);
        }

        /// <summary>
        /// Each declaration gets its own new DeclarationType carrying the import flag, added to the
        /// manager before it is assigned.
        /// </summary>
        private static Declaration NewDeclaration(PersistenceManager manager, bool isImport)
        {
            var type = manager.CreateEntity<DeclarationType>();
            type["DeclarationTypeID"] = Guid.NewGuid();
            type.IsImport = isImport;
            type.AddToManager();
            var declaration = manager.CreateEntity<Declaration>();
            declaration["DeclarationID"] = Guid.NewGuid();
            declaration.AddToManager();
            declaration.DeclarationType = type;
            return declaration;
        }

        private static IMessageBoxService MessageBox(PromptQuestionResult answer, List<string> asked)
        {
            // The transparent proxy implements IMessageBoxService and routes every call to Invoke.
            return (IMessageBoxService)new Answering(answer, asked).GetTransparentProxy();
        }

        // A message box that records the questions it is asked and gives one answer to all of them
        private class Answering : RealProxy
        {
            private readonly PromptQuestionResult m_Answer;
            private readonly List<string> m_Asked;

            public Answering(PromptQuestionResult answer, List<string> asked) : base(typeof(IMessageBoxService))
            {
                m_Answer = answer;
                m_Asked = asked;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Only the method name is kept, so the test counts questions but does not check
                // their wording or arguments.
                m_Asked.Add(call.MethodName);
                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // A method that returns PromptQuestionResult gets the fixed answer. Any other
                // value type gets its default, for example false for bool. Reference types and
                // void get null. void is excluded because it counts as a value type but
                // Activator.CreateInstance cannot make one.
                object result = returnType == typeof(PromptQuestionResult) ? m_Answer : returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                // The ReturnMessage has no out arguments (null, count 0).
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
