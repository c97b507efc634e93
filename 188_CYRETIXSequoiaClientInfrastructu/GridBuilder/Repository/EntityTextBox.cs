/*
 * Text-box editor that binds an entity. On entry it takes the entity from EditValue, and on
 * successful validation it writes the resolved entity back to EditValue. It raises QueryContent
 * when '?' is typed and tabs onward once the text fills MaxLength. Text-to-entity resolution comes
 * from EntityTextBoxBase.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    internal class EntityTextBox : EntityTextBoxBase, ILookupDialog
    {
        public event EventHandler<EventArgs> QueryContent;

        public bool HandleQuestionMark { get; set; }

        public string EditorTypeName { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.BoundEntity = EditValue as Entity;
            // Detaching before attaching keeps a single subscription across repeated entries.
            KeyPress -= KeyPressEventHandler;
            KeyPress += KeyPressEventHandler;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if(e.Cancel)
            {
                return;
            }
            // Reached only when base validation bound a single match or a null entity.
            EditValue = BoundEntity;
        }

        public void SetContents(Entity entity)
        {
            // Uses the bound entity's manager when there is one, otherwise the incoming entity's.
            // A null entity maps to that manager's null entity of the same type; any other entity
            // is reloaded by primary key.
            BoundEntity = entity.IsNullEntity
                              ? (BoundEntity ?? entity).PersistenceManager.GetNullEntity(entity.GetType())
                              : (BoundEntity ?? entity).PersistenceManager.GetEntity(entity.PrimaryKey);
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?' || !HandleQuestionMark || QueryContent == null)
            {
                return;
            }
            // Marking the key handled keeps '?' out of the text.
            e.Handled = true;
            RaiseQueryContent();
        }

        private void RaiseQueryContent()
        {
            if (QueryContent != null)
                QueryContent(this, EventArgs.Empty);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            
            // With MaxLength 3 and text "ABC", a caret at 3 sends Tab.
            if (AutoTab && Properties.MaxLength > 0 && Text.Length == Properties.MaxLength && SelectionStart == Properties.MaxLength)
                SendKey(new KeyEventArgs(Keys.Tab));
        }
    }
}
