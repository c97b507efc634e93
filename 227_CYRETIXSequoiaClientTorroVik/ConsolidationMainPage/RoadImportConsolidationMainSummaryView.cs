// Written for the build: the summary pane of the road import consolidation list that TorroVikModule registers for
// IConsolidationMainSummaryView ("view://consolidationSummaryView/importRoad"); no file of the commit declares it. It shows the
// consolidation selected in the list (the page hands it the list's binding source).
namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationMainPage
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;

    public class RoadImportConsolidationMainSummaryView : UserControl, IConsolidationMainSummaryView
    {
        private static readonly string[] Fields = { "InternalReference", "ConsolidationType", "CategoryDescription", "MasterDocument", "TransportIdentity", "OriginUnLocationName", "DepartureDate" };
        private readonly TableLayoutPanel m_Layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Name = "layout" };
        private readonly Label[] m_Values = new Label[Fields.Length];
        private IBindingList m_DataSource;

        public RoadImportConsolidationMainSummaryView()
        {
            for (int i = 0; i < Fields.Length; i++)
            {
                m_Values[i] = new Label { AutoSize = true, Name = "lbl" + Fields[i] };
                m_Layout.Controls.Add(new Label { Text = Fields[i], AutoSize = true });
                m_Layout.Controls.Add(m_Values[i]);
            }
            Controls.Add(m_Layout);
            Size = new Size(600, 160);
            Name = "RoadImportConsolidationMainSummaryView";
        }

        public IConsolidationMainSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                for (int i = 0; i < Fields.Length; i++)
                {
                    m_Values[i].DataBindings.Clear();
                    if (value != null)
                        m_Values[i].DataBindings.Add("Text", value, Fields[i], true);
                }
            }
        }
    }
}
