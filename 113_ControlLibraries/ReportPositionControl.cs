// Written for the build: the control in which the label editors (204's BarCodeLabelView) pick the position on the
// label sheet that printing starts at; no file held it. One radio button per ReportPositionEnum corner, laid out as
// the sheet; ReportPosition is bindable (ReportPositionChanged is raised when the user picks another corner).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.Enumerations;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public class ReportPositionControl : UserControl
    {
        private readonly TableLayoutPanel m_Layout;
        private readonly RadioButton[] m_Buttons;
        private ReportPositionEnum m_ReportPosition;

        public ReportPositionControl()
        {
            m_Layout = new TableLayoutPanel { ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
            m_Layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_Layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_Layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_Layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));

            var positions = (ReportPositionEnum[])Enum.GetValues(typeof(ReportPositionEnum));
            m_Buttons = new RadioButton[positions.Length];
            for (var i = 0; i < positions.Length; i++)
            {
                var button = new RadioButton { Tag = positions[i], Anchor = AnchorStyles.None, AutoSize = true };
                button.CheckedChanged += OnButtonCheckedChanged;
                m_Buttons[i] = button;
                m_Layout.Controls.Add(button, i % 2, i / 2);
            }

            Controls.Add(m_Layout);
            m_Buttons[0].Checked = true;
        }

        public event EventHandler ReportPositionChanged;

        [DefaultValue(ReportPositionEnum.TopLeft)]
        public ReportPositionEnum ReportPosition
        {
            get { return m_ReportPosition; }
            set
            {
                foreach (var button in m_Buttons)
                    button.Checked = (ReportPositionEnum)button.Tag == value;
                SetPosition(value);
            }
        }

        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (button.Checked)
                SetPosition((ReportPositionEnum)button.Tag);
        }

        private void SetPosition(ReportPositionEnum position)
        {
            if (m_ReportPosition == position)
                return;

            m_ReportPosition = position;
            if (ReportPositionChanged != null)
                ReportPositionChanged(this, EventArgs.Empty);
        }
    }
}
