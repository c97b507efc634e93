/*
 * Adds the question-mark lookup trigger to the validated entity text box. Entering the box
 * attaches a KeyPress handler. When HandleQuestionMark is set and something is listening, '?' is
 * swallowed and raises QueryContent. RepositoryHandlerBase answers by opening a dialog and calling
 * SetContents with the chosen entity. Key-up sends Tab once the text fills MaxLength, and a
 * successful validation copies Text into EditValue.
 */
using System;
using System.Reflection;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Common.Domain.Entities;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public class SequoiaEntityTextBox : SequoiaEntityTextBoxBase, ILookupDialog
    {
        public bool HandleQuestionMark { get; set; }

        public string EditorTypeName { get; set; }

        public event EventHandler<EventArgs> QueryContent;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            KeyPress -= KeyPressEventHandler;
            KeyPress += KeyPressEventHandler;
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);

            // Runs only after the base class has accepted the text, so a rejected value never
            // reaches EditValue.
            if (!e.Cancel)
            {
                EditValue = Text;
            }
        }

        /// <summary>
        /// Reads the chosen entity's MatchColumn property by reflection and shows its string form;
        /// with MatchColumn "Code", an entity whose Code is "123" puts "123" in the box.
        /// </summary>
        public virtual void SetContents(ISequoiaEntity entity)
        {
            var matchColumnProperty = entity.GetType().GetProperty(MatchColumn);

            Text = matchColumnProperty.GetValue(entity, null).ToString();
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            // Without a QueryContent subscriber, '?' is typed as an ordinary character.
            if (e.KeyChar != '?' || !HandleQuestionMark || QueryContent == null)
            {
                return;
            }

            e.Handled = true;

            RaiseQueryContent();
        }

        private void RaiseQueryContent()
        {
            if (QueryContent != null)
            {
                QueryContent(this, EventArgs.Empty);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Example: with MaxLength 3, text "123" and the caret at 3, Tab is sent; with the
            // caret at 1 it is not, and a MaxLength of 0 turns auto-tab off.
            if (AutoTab && Properties.MaxLength > 0 && Text.Length == Properties.MaxLength && SelectionStart == Properties.MaxLength)
            {
                SendKey(new KeyEventArgs(Keys.Tab));
            }
        }
    }
}
