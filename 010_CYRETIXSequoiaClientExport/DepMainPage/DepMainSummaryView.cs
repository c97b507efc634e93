using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Export.DepMainPage
{
    public partial class DepMainSummaryView : UserControl, IDepMainSummaryView
    {
        private IDepMainSummaryPresenter m_Presenter;

        #region Public Properties

        /// <summary>
        /// The data source, which will be a binding list of declaration items.
        /// </summary>
        public IBindingList DataSource
        {
            get { return cbmDepSummary.BindingSource; }
            set { cbmDepSummary.BindingSource = (BindingSource)value; }
        }

        /// <summary>
        /// The presenter for this control.
        /// </summary>
        public IDepMainSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #endregion

        #region Constructor/Destructor

        public DepMainSummaryView()
        {
            InitializeComponent();
            TabStop = false;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Handler that will be called once the presenter has been set.
        /// </summary>
        private void OnPresenterSet()
        {
            SetupDataConverters();
        }

        #endregion

        #region Data Converter Setup Methods

        /// <summary>
        /// Sets up all the data converters that will be used by this screen.
        /// </summary>
        private void SetupDataConverters()
        {
            // Bind the UCR control
            AddBindingDescriptor(txtUcr, Utilities.GetMemberName((DepListViewObject x) => x.Self),
                                 new DepListItemDeclarationUcrConverter
                                     {
                                         Editability = Editability.Never
                                     }
                );
        }

        /// <summary>
        /// Helper method to add a control binding descriptor onto the control binding manager that is shared by all
        /// controls in this view.
        /// </summary>
        /// <param name="controlToBind">The control to bind.</param>
        /// <param name="propertyPath">The property path that will be bound.</param>
        /// <param name="dataConverter">The converter to use for the conversion.</param>
        /// <returns>The instance of the control descriptor.</returns>
        private ControlBindingDescriptor AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
        {
            return cbmDepSummary.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeof(DepListViewObject),
                propertyPath, dataConverter));
        }

        #endregion

        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.CornflowerBlue, 1))
            {
                var p1 = new Point(8, 37);
                var p2 = new Point(Width - 8, 37);
                e.Graphics.DrawLine(pen, p1, p2);
            }
        }
    }
}
