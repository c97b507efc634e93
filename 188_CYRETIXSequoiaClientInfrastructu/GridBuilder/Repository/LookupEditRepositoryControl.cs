/*
 * Lookup editor for grid cells that tracks a bound entity while the cell has focus. Its key
 * handlers are attached on enter and removed on leave. In that time, '?' raises QueryContent so a
 * lookup dialog can open, Delete clears the value, and a full field sends Tab. A lookup can call
 * SetContents to set the bound entity, and validation the base does not cancel writes that entity
 * back to EditValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    internal class LookupEditRepositoryControl : LookupEditRepositoryControlBase, ILookupDialog
    {
        public bool HandleQuestionMark { get; set; }

        public string EditorTypeName { get; set; }

        public event EventHandler<EventArgs> QueryContent;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // Captures the current cell value as the entity to edit. A value that is not an Entity
            // gives null here.
            BoundEntity = EditValue as Entity;

            KeyPress += KeyPressEventHandler;
            PreviewKeyDown += PreviewKeyDownEventHandler;

            // Clears the editor buttons and sets the action button index to -1, so no button is
            // active while editing.
            Properties.Buttons.Clear();
            Properties.ActionButtonIndex = -1;
        }

        protected override void OnLeave(EventArgs e)
        {
            KeyPress -= KeyPressEventHandler;
            PreviewKeyDown -= PreviewKeyDownEventHandler;
        }

        private void PreviewKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData != Keys.Delete) return;
            // Only the Delete key clears the value, and it uses DBNull rather than a null entity.
            EditValue = DBNull.Value;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (e.Cancel)
            {
                return;
            }

            // Runs only when the base validation did not cancel. It replaces whatever the editor
            // holds with the bound entity.
            EditValue = BoundEntity;
        }

        /// <summary>
        /// A null entity becomes the manager's null entity of the same type. Any other entity is
        /// fetched again by primary key. The manager comes from the current BoundEntity, or from
        /// the passed entity when nothing is bound. The cast means the entity must implement
        /// ICommonEntity.
        /// </summary>
        public void SetContents(Entity entity)
        {
            BoundEntity = entity.IsNullEntity
                          ? (BoundEntity ?? entity).PersistenceManager.GetNullEntity(entity.GetType())
                          : (BoundEntity ?? entity).PersistenceManager.GetEntity(((ICommonEntity)entity).PrimaryKey);
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            // Acts only when the key is '?', HandleQuestionMark is on, and someone has subscribed
            // to QueryContent.
            if (e.KeyChar != '?' || !HandleQuestionMark || QueryContent == null) return;

            // Marking the key handled keeps '?' from being typed into the cell.
            e.Handled = true;

            RaiseQueryContent();
        }

        private void RaiseQueryContent()
        {
            if (QueryContent == null) return;

            QueryContent(this, EventArgs.Empty);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Tabs only when the field is full and the caret is at the end. For example, with
            // MaxLength 3 and text "ABC", Tab is sent with the caret at 3 but not at 1.
            if (!AutoTab || Properties.MaxLength <= 0 || Text.Length != Properties.MaxLength || SelectionStart != Properties.MaxLength)
                return;

            SendKey(new KeyEventArgs(Keys.Tab));
        }
    }
}
