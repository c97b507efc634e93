// Written for the build: the layout that the plain summary views below share (no file of the first commit holds those views):
// a table of captioned read-only fields, each bound to a property of the current row of the list the presenter hands in.
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.Views
{
    using System.Windows.Forms;

    internal class SummaryFieldsLayout
    {
        private readonly TableLayoutPanel m_Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly TextBox[] m_Boxes;
        private readonly string[] m_PropertyNames;
        private BindingSource m_DataSource;

        public SummaryFieldsLayout(Control owner, params string[] captionsAndProperties)
        {
            owner.Controls.Add(m_Fields);
            m_PropertyNames = new string[captionsAndProperties.Length / 2];
            m_Boxes = new TextBox[m_PropertyNames.Length];
            for (int i = 0; i < m_PropertyNames.Length; i++)
            {
                m_PropertyNames[i] = captionsAndProperties[2 * i + 1];
                m_Boxes[i] = new TextBox { ReadOnly = true, BorderStyle = BorderStyle.None, Anchor = AnchorStyles.Left | AnchorStyles.Right };
                m_Fields.Controls.Add(new Label { Text = captionsAndProperties[2 * i], AutoSize = true, Anchor = AnchorStyles.Right });
                m_Fields.Controls.Add(m_Boxes[i]);
            }
        }

        public BindingSource DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                for (int i = 0; i < m_Boxes.Length; i++)
                {
                    m_Boxes[i].DataBindings.Clear();
                    if (value != null)
                    {
                        m_Boxes[i].DataBindings.Add("Text", value, m_PropertyNames[i], true);
                    }
                }
            }
        }
    }
}
