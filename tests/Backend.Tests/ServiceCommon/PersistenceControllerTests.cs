using System;
using System.Data;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.ServiceCommon
{
    public class PersistenceControllerTests
    {
        public class Note : Entity
        {
            public static readonly EntityColumn NoteIdColumn = new EntityColumn(typeof(Note), "NoteId", typeof(Guid), false, true, false);
            public static readonly EntityColumn TextColumn = new EntityColumn(typeof(Note), "Text", typeof(string), true, false, false);

            protected Note(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

            public string Text
            {
                get { return (string)this["Text"]; }
                set { this["Text"] = value; }
            }
        }

        private static Note AddNote(PersistenceManager manager, string text)
        {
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
            manager.SaveChanges();

            using (var controller = new PersistenceController(manager, "transaction-1"))
            {
                kept.Text = "changed";
                var added = AddNote(manager, "added");

                var result = controller.SaveChanges();

                Assert.Empty(result.SavedEntities);
                Assert.Equal(DataRowState.Added, added.RowState);

                controller.RollbackTransactions();

                var notes = manager.GetEntities<Note>();
                Assert.Single(notes);
                Assert.Equal("kept", notes[0].Text);
                Assert.Equal(DataRowState.Unchanged, notes[0].RowState);
                Assert.False(manager.IsCheckpointing);
            }
        }
    }
}
