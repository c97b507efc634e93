// Written for the build: the layout that the goods-in, amend-receipt, consolidation, warehouse location and inter-shed removal
// views below share (no file of the first commit holds those views): a table of captioned fields above the list the presenter
// hands in, and a row of buttons, each bound to a presenter command by the Composite command binder.
namespace CYRETIX.Sequoia.Client.Erts.Views
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraEditors;

    internal class ErtsDialogLayout
    {
        private readonly TableLayoutPanel m_Fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        private readonly Panel m_ListPanel = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };

        public ErtsDialogLayout(Control owner)
        {
            owner.Controls.Add(m_ListPanel);
            owner.Controls.Add(m_Fields);
            owner.Controls.Add(m_Buttons);
        }

        public T AddField<T>(string caption, T control) where T : Control
        {
            m_Fields.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_Fields.Controls.Add(control);
            return control;
        }

        public SimpleButton AddButton(string caption)
        {
            var button = new SimpleButton { Text = caption, AutoSize = true };
            m_Buttons.Controls.Add(button);
            return button;
        }

        public static void Bind(SimpleButton button, ICommand command)
        {
            if (command != null)
            {
                SimpleButtonClickCommandBinder.Bind(command, button);
            }
        }

        public void SetListView(Control controlToShow)
        {
            m_ListPanel.Controls.Clear();
            if (controlToShow == null) return;
            controlToShow.Dock = DockStyle.Fill;
            m_ListPanel.Controls.Add(controlToShow);
        }
    }
}
