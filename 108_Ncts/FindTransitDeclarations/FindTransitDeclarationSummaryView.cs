/*
 * Shows a read-only summary of one transit declaration: labelled text boxes that, once a list of
 * FindTransitDeclarationViewObject rows is supplied, display the properties of the list's current
 * row. Setting DataSource creates the bindings on the first assignment only, so later assignments
 * store the new list but the controls stay bound to the first one. A paint handler draws a divider
 * under the header, and the interface's Height maps onto the control's own height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    public partial class FindTransitDeclarationSummaryView : UserControl, IFindTransitDeclarationSummaryView
    {
        #region Fields

        private IBindingList m_DataSource;
        /// <summary>
        /// Set after the first binding pass so that no control gets a second binding on its Text
        /// property, which WinForms rejects.
        /// </summary>
        private bool m_ControlsBound;

        #endregion

        #region Properties

        public IBindingList DataSource
        {
            get
            {
                return m_DataSource;
            }
            set
            {
                m_DataSource = value;
                OnDataSourceSet();
            }
        }

        public IFindTransitDeclarationSummaryPresenter Presenter
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Disables TabStop so focus skips the control itself, then hooks the divider drawing into
        /// every repaint.
        /// </summary>
        public FindTransitDeclarationSummaryView()
        {
            InitializeComponent();

            TabStop = false;
            Paint += OnPaint;
        }

        #endregion

        #region Private Functions

        private void OnDataSourceSet()
        {
            // Returns early on a repeat assignment; the new list is stored in m_DataSource but is
            // not bound.
            if (m_ControlsBound)
                return;

            // Each binding maps a control's Text to one row property; through the list's currency
            // manager the shown row follows the current position.
            txtMovementReference.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementReferenceNumber));
            txtMovementStatus.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementStatus));
            txtLocalReferenceNumber.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.LocalReferenceNumber));
            txtConsignor.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.FormattedConsignor));
            txtConsignee.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.FormattedConsignee));
            txtPrincipal.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.FormattedPrinciple));
            txtDeclarationType.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.DeclarationType));
            txtProcedure.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.Procedure));
            txtDispatchCountry.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.DispatchCountry));
            txtDestinationCountry.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.DestinationCountry));
            txtMovementStatusDateTime.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.MovementStatusDateTime));
            txtCreatedBy.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.CreatedBy));
            txtCreatedOn.DataBindings.Add(Utilities.GetMemberName<TextBox>(x => x.Text), DataSource, Utilities.GetMemberName<FindTransitDeclarationViewObject>(x => x.CreatedOn));

            m_ControlsBound = true;
        }

        /// <summary>
        /// Draws a one-pixel line at y = 37, between the header editors and the table at y = 40. At
        /// the designer width of 940 it runs from x = 8 to x = 932, keeping an 8-pixel margin on
        /// each side.
        /// </summary>
        private void OnPaint(Object sender, PaintEventArgs e)
        {
            using (Pen randomPen = new Pen(Color.CornflowerBlue, 1))
            {
                Point startPoint = new Point(8, 37);
                Point endPoint = new Point(Width - 8, 37);
                e.Graphics.DrawLine(randomPen, startPoint, endPoint);
            }
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Explicit implementation that reads and writes the control's own Height, so callers
        /// holding the interface can resize it.
        /// </summary>
        int IFindTransitDeclarationSummaryView.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        #endregion
    }
}
