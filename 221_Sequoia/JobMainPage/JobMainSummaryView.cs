/*
 * A read-only summary strip for one job row. The designer code binds ten controls directly to
 * named JobListViewObject properties through cbmJobSummary, and this class adds ten more bindings
 * that hand the whole row to a converter. Those extra bindings are added only when Presenter is
 * assigned, so assign Presenter before the view shows data. Rows reach the controls through
 * DataSource, which replaces the binding manager's BindingSource. OnPaint draws a horizontal rule
 * under the job title.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public partial class JobMainSummaryView : UserControl, IJobMainSummaryView
    {
        /// <summary>
        /// Held so that assigning it can trigger the converter bindings; nothing else in this class
        /// reads it.
        /// </summary>
        private IJobMainSummaryPresenter m_Presenter;

        public JobMainSummaryView()
        {
            InitializeComponent();

            // Only the user control itself stops taking focus by Tab; its child controls keep
            // their own TabStop settings.
            TabStop = false;
        }

        public IJobMainSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // There is no guard, so each assignment adds another ten descriptors to
                // cbmJobSummary.
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return cbmJobSummary.BindingSource; }
            // The cast throws InvalidCastException for any IBindingList that is not a
            // BindingSource, so callers must pass a BindingSource.
            set { cbmJobSummary.BindingSource = (BindingSource)value; }
        }

        /// <summary>
        /// The explicit implementation exposes the control's own Height through the interface, so
        /// the presenter can resize the view.
        /// </summary>
        int IJobMainSummaryView.Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        private void OnPresenterSet()
        {
            SetupDataConverters();
        }

        /// <summary>
        /// Every binding here targets the Self member, the whole JobListViewObject. This lets each
        /// converter build its text from several fields of the row instead of from one property.
        /// </summary>
        private void SetupDataConverters()
        {
            BindPortOfOriginControl();
            BindPortOfDestinationControl();
            BindVoyageLabelControl();
            BindConsignmentReferenceLabelControl();
            BindConsignmentReferenceControl();
            BindTransportDetailsControl();
            BindCommunityStatusControl();
            BindMasterControl();
            BindHouseControl();
            BindDucrControl();
        }

        private void BindTransportDetailsControl()
        {
            var cnv = new TransportDetailsDataConverter
                          {
                              Editability = Editability.ReadOnly
                          };

            AddBindingDescriptor(txtVoyage, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindPortOfOriginControl()
        {
            var cnv = new JobOriginPortDataConverter
                          {
                              Editability = Editability.ReadOnly
                          };

            AddBindingDescriptor(txtOrigin, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindPortOfDestinationControl()
        {
            var cnv = new JobDestinationPortDataConverter
                          {
                              Editability = Editability.ReadOnly
                          };

            AddBindingDescriptor(txtDestination, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindVoyageLabelControl()
        {
            var cnv = new VoyageLabelDataConverter
                          {
                              Editability = Editability.ReadOnly
                          };

            AddBindingDescriptor(lblVoyage, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindConsignmentReferenceLabelControl()
        {
            var cnv = new ConsignmentReferenceLabelDataConverter
            {
                Editability = Editability.ReadOnly
            };

            AddBindingDescriptor(lblUcr, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindConsignmentReferenceControl()
        {
            var cnv = new JobConsignmentReferenceDataConverter
                          {
                              Editability = Editability.ReadOnly
                          };

            AddBindingDescriptor(txtMucr, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindCommunityStatusControl()
        {
            var cnv = new JobCommunityStatusDataConverter
                          {
                              Editability = Editability.ReadOnly
                          };

            AddBindingDescriptor(txtCtStatus, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindMasterControl()
        {
            var cnv = new JobListMasterAirWaybillDataConverter { Editability = Editability.ReadOnly };

            AddBindingDescriptor(txtMaster, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindHouseControl()
        {
            var cnv = new JobListHouseDataConverter { Editability = Editability.ReadOnly };

            AddBindingDescriptor(txtHouse, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        private void BindDucrControl()
        {
            var cnv = new DeclarationUcrDataConverter { Editability = Editability.ReadOnly };

            AddBindingDescriptor(txtDucr, Utilities.GetMemberName((JobListViewObject x) => x.Self), cnv);
        }

        /// <summary>
        /// The bound type is always JobListViewObject, matching the BoundType that
        /// InitializeComponent sets on cbmJobSummary, so the property path resolves against the
        /// same row type.
        /// </summary>
        private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
        {
            cbmJobSummary.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeof(JobListViewObject),
                                                                       propertyPath, dataConverter));
        }

        private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The pen is created and disposed on every paint.
            using (var pen = new Pen(Color.CornflowerBlue, 1))
            {
                var p1 = new Point(8, 37);
                // Width is read at paint time, so the rule keeps an 8-pixel inset at both ends for
                // the current width. At y = 37 it falls between the job title, which spans y 5 to
                // 33, and the reference table, which starts at y 42.
                var p2 = new Point(Width - 8, 37);

                e.Graphics.DrawLine(pen, p1, p2);
            }
        }
    }
}
