/*
 * Shows one declaration list item as a read-only summary. The designer binds eleven text fields by
 * property name through cbmDeclarationList. When a presenter is assigned, this class adds more
 * descriptors with an empty property name, so each custom converter supplies the value for the
 * badge, entry number, consignee, consignor, declarant, deferment, customs status, heading, ICS
 * and type fields. DataSource swaps the binding manager's BindingSource, and OnPaint draws a
 * divider under the heading.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Common.Domain;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    public partial class DeclarationSummaryView : UserControl, IDeclarationSummaryView
    {
        #region Fields

        /// <summary>
        /// Assigned only through Presenter, whose setter also installs the converter bindings.
        /// </summary>
        private IDeclarationSummaryPresenter m_Presenter;

        #endregion

        #region Properties

	    /// <summary>
	    /// Each assignment runs SetUpDataConverters again, and that method appends to Descriptors
	    /// rather than replacing them.
	    /// </summary>
	    public IDeclarationSummaryPresenter Presenter {get{ return m_Presenter;}set{ m_Presenter=value; OnPresenterSet();}}
        /// <summary>
        /// The setter casts to BindingSource, so any other IBindingList throws
        /// InvalidCastException.
        /// </summary>
        public IBindingList DataSource { get { return cbmDeclarationList.BindingSource ; } set { cbmDeclarationList.BindingSource = (BindingSource)value; } }
        /// <summary>
        /// Explicit implementation so a presenter holding only the interface can read and set the
        /// control's height.
        /// </summary>
        int IDeclarationSummaryView.Height { get { return this.Height; } set { this.Height = value; } }

        #endregion

        #region Constructors

        public DeclarationSummaryView()
        {
            InitializeComponent();
            // Set after InitializeComponent so the user control itself is skipped when tabbing.
            this.TabStop = false;
        }

        #endregion

        #region Presenter Events

        private void OnPresenterSet()
        {
            SetupDataConverters();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Forwards to SetUpDataConverters.
        /// </summary>
        private void SetupDataConverters() {
            SetUpDataConverters();            
	    }

        private void SetUpDataConverters() {
            // Every converter here is ReadOnly, like the eleven designer converters, so no field
            // writes back to the item.
            var badgeConverter = new DeclarationSummaryBadgeDataConverter { Editability = Editability.ReadOnly };
            // An empty property name leaves the displayed value entirely to the converter.
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtBadge, typeof(IDeclarationListItem), string.Empty, badgeConverter));

            var enryNumberConverter = new DeclarationListFormattedEntryNumberDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtEntryNumber, typeof(IDeclarationListItem), string.Empty, enryNumberConverter));

            var consigneeConverter = new ConsigneeSummaryDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(edtConsignee, typeof (IDeclarationListItem), string.Empty, consigneeConverter));
            
            var consignorConverter = new ConsignorSummaryDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(edtConsignor, typeof(IDeclarationListItem), string.Empty, consignorConverter));
            
            var declarantConverter = new DeclarantSummaryDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(edtDeclarant, typeof(IDeclarationListItem), string.Empty, declarantConverter));

            var defermentNumberConverter = new DefermentNumberDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtDefermentNumber, typeof (IDeclarationListItem), string.Empty, defermentNumberConverter));

            var customStatusConverter = new DeclarationStatusDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtCustomsStatus, typeof(IDeclarationListItem), string.Empty, customStatusConverter));

            var ucrConverter = new DeclarationListUcrDataConverter { Editability = Editability.ReadOnly};
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtDeclarationInformation,typeof(IDeclarationListItem),string.Empty, ucrConverter));

            var icsConverter = new DeclarationListIcsCodeDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtIcs, typeof(IDeclarationListItem), string.Empty, icsConverter));

            var dtConverter = new DeclarationSummaryTypeDataConverter { Editability = Editability.ReadOnly };
            cbmDeclarationList.Descriptors.Add(new ControlBindingDescriptor(txtDeclarationType, typeof (IDeclarationListItem), string.Empty, dtConverter));
	    }

        #endregion

        #region Events

        /// <param name="sender">DeclarationSummaryView</param>
        /// <param name="e">Paint Event Args</param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // The using block disposes the pen after each paint.
            using (var pen = new Pen(Color.CornflowerBlue, 1F))
            {
                var pt1 = new Point(8, 37);
                // The line is inset 8 pixels on both sides and follows the width, so a 763-wide
                // control draws from x 8 to x 755. At y 37 it sits between the heading editors,
                // which end at 36, and tlpConsignmentStatus, which starts at 39.
                var pt2 = new Point(Width-8, 37);

                e.Graphics.DrawLine(pen, pt1, pt2);
            }
        }
        #endregion
    }
}
