/*
 * Tests the persistence controller's transaction handling over an in-memory persistence manager. A
 * Note entity with two columns and a bare business object serve as data, and a message service
 * records the process URIs it is asked to send. One test checks that a save inside a transaction
 * is deferred and that rolling back restores the cache to its last saved state. The other checks
 * that messages queued in a rolled-back transaction are dropped, not sent at the next commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using FensaFen.Persistence;
using Xunit;
using CYRETIXBusinessObject = CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject;
using ISendMessageService = CYRETIX.Sequoia.Service.Common.Services.ISendMessageService;

namespace Backend.Tests.ServiceCommon
{
    public class PersistenceControllerTests
    {
        public class Note : Entity
        {
            public static readonly EntityColumn NoteIdColumn = new EntityColumn(typeof(Note), "NoteId", typeof(Guid), false, true, false);
            public static readonly EntityColumn TextColumn = new EntityColumn(typeof(Note), "Text", typeof(string), true, false, false);

            /// <summary>
            /// A DataRow subclass needs this DataRowBuilder constructor. Notes are made by
            /// manager.CreateEntity, not by new.
            /// </summary>
            protected Note(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

            public string Text
            {
                // Reads and writes the row's Text column through the indexer.
                get { return (string)this["Text"]; }
                set { this["Text"] = value; }
            }
        }

        public class MessageSubject : CYRETIXBusinessObject
        {
            protected MessageSubject(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        }

        private sealed class RecordingMessageService : ISendMessageService
        {
            public readonly List<string> SentUris = new List<string>();

            /// <summary>
            /// Records the process URI and reports success. The other overloads throw
            /// NotSupportedException, so a send through any of them would surface as an error.
            /// </summary>
            public bool Send(CYRETIXBusinessObject businessObject, string processUri, PersistenceManager persistenceManager)
            {
                SentUris.Add(processUri);
                return true;
            }

            public bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType, PersistenceManager persistenceManager) { throw new NotSupportedException(); }

            public bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType, string messageSubType, PersistenceManager persistenceManager) { throw new NotSupportedException(); }

            public bool Send(Guid primaryKey, Type businessObjectType, string processUri, PersistenceManager persistenceManager) { throw new NotSupportedException(); }
        }

        private static Note AddNote(PersistenceManager manager, string text)
        {
            // The key is filled in before AddToManager, so the row enters the manager with its
            // primary key set.
            var note = manager.CreateEntity<Note>();
            note["NoteId"] = Guid.NewGuid();
            note.Text = text;
            note.AddToManager();
            return note;
        }

        [Fact]
        public void TransactionDefersTheSaveAndItsRollbackPutsTheCacheBack()
        {
            var manager = new PersistenceManager();
            var kept = AddNote(manager, "kept");
            // Saving before the controller exists makes the kept note the baseline: Unchanged,
            // with Text kept.
            manager.SaveChanges();

            using (var controller = new PersistenceController(manager, "transaction-1"))
            {
                kept.Text = "changed";
                var added = AddNote(manager, "added");

                // Inside the transaction, SaveChanges saves nothing yet: there are no saved
                // entities and the new note is still Added.
                var result = controller.SaveChanges();

                Assert.Empty(result.SavedEntities);
                Assert.Equal(DataRowState.Added, added.RowState);

                // The rollback drops the added note and puts kept's Text back. One Unchanged note
                // remains, and the manager is no longer checkpointing.
                controller.RollbackTransactions();

                var notes = manager.GetEntities<Note>();
                Assert.Single(notes);
                Assert.Equal("kept", notes[0].Text);
                Assert.Equal(DataRowState.Unchanged, notes[0].RowState);
                Assert.False(manager.IsCheckpointing);
            }
        }

        [Fact]
        public void MessagesQueuedInARolledBackTransactionAreNotSentByTheNextCommit()
        {
            var manager = new PersistenceManager();
            var subject = manager.CreateEntity<MessageSubject>();
            var messageService = new RecordingMessageService();

            using (var controller = new PersistenceController(manager, "transaction-2"))
            {
                // Queued before any commit, this message is discarded by the rollback that
                // follows.
                controller.SendMessage(new SendMessageRequest(messageService, subject, "process://rolled-back"));
                controller.RollbackTransactions();

                // A new transaction is begun after the rollback before the second message is
                // queued.
                controller.BeginTransaction();
                controller.SendMessage(new SendMessageRequest(messageService, subject, "process://committed"));
                controller.CommitTransactions();
            }

            // Only the committed URI reached the service, so the rollback really dropped the first
            // message.
            Assert.Equal(new[] { "process://committed" }, messageService.SentUris);
        }
    }
}
