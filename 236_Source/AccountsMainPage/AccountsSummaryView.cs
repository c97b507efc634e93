/*
 * A WinForms user control that shows one CRM account row: name, type, relationship, status,
 * primary address and contact details. The designer code binds Name, MainPhone and Fax through the
 * binding manager. Assigning a presenter adds the remaining bindings, most of them read-only.
 * DataSource reads and writes the binding manager's binding source, and a Paint handler draws a
 * separator line under the header.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Crm.DataConverters;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    internal partial class AccountsSummaryView : UserControl, IAccountsSummaryView
    {
        private IAccountsSummaryPresenter m_Presenter;

        #region Constructor
        public AccountsSummaryView()
        {
            InitializeComponent();
            // The control itself is skipped when tabbing; focus moves to its child editors
            // instead.
            TabStop = false;
        }
        #endregion Constructor

        #region Public Properties
        public IAccountsSummaryPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // Setting the presenter is what triggers adding the converter-based bindings, so
                // the type, status, contact and address fields stay unbound until a presenter is
                // assigned.
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get
            {
                return cbmAccountsSummary.BindingSource;
            }
            set
            {
                // The value is cast, so anything other than a BindingSource or a derived type
                // throws InvalidCastException; null passes the cast.
                cbmAccountsSummary.BindingSource = (BindingSource)value;
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to Control.Height, so callers holding
        /// only the interface can resize the view.
        /// </summary>
        int IAccountsSummaryView.Height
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
        #endregion Public Properties

        #region Private Methods

        private void OnPresenterSet()
        {
            AddDataConverters();
        } // OnPresenterSet

        #region AddDataConverters & AddBindingDescriptor
        /// <summary>
        /// Add data converters for bound controls.
        /// </summary>
        private void AddDataConverters()
        {
            // Binding to Self hands the whole row object to the converter, which builds the
            // displayed text from it. Descriptors.Add returns the descriptor, so its converter can
            // be marked read-only in the same statement.
            AddBindingDescriptor(txtAccountType, Utilities.GetMemberName<CrmListViewObject>(x => x.Self), new AccountTypeDataConverter()).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            AddBindingDescriptor(txtRelationshipType, Utilities.GetMemberName<CrmListViewObject>(x => x.Self), new AccountRelationshipTypeDataConverter()).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            AddBindingDescriptor(txtAccountStatus, Utilities.GetMemberName<CrmListViewObject>(x => x.Self), new AccountStatusDataConverter()).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            AddBindingDescriptor(txtPrimaryContact, Utilities.GetMemberName<CrmListViewObject>(x => x.Self), new CrmListItemContactDataConverter()).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            // Job title and contact telephone bind straight to single properties with no custom
            // converter, but are still made read-only.
            cbmAccountsSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtJobTitle, typeof(CrmListViewObject), Utilities.GetMemberName<CrmListViewObject>(x => x.ContactPosition))).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            cbmAccountsSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtTelephone, typeof(CrmListViewObject), Utilities.GetMemberName<CrmListViewObject>(x => x.ContactTelephone))).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
            // The email hyperlink gets no read-only setting, unlike the fields around it.
            cbmAccountsSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(hypEmail, typeof(CrmListViewObject), Utilities.GetMemberName<CrmListViewObject>(x => x.ContactEmail)));
            AddBindingDescriptor(edtPrimaryAddress, Utilities.GetMemberName<CrmListViewObject>(x => x.Self), new CrmListItemMainAddressDataConverter(true)).DataConverter.Editability = FensaFen.UI.Editability.ReadOnly;
        } // AddDataConverters

        /// <summary>
        /// Add a <see cref="FensaFen.UI.WinForms.ControlBindingDescriptor"/> and specify its data converter.
        /// </summary>
        /// <param name="controlToBind">The <see cref="Control"/> to be bound.</param>
        /// <param name="propertyPath">The property path of the <see cref="CrmListViewObject"/> the bound control binds to.</param>
        /// <param name="dataConverter">The (<see cref="FensaFen.UI.IDataConverter"/>) data converter to convert the data.</param>
        private FensaFen.UI.WinForms.ControlBindingDescriptor AddBindingDescriptor(Control controlToBind, string propertyPath, FensaFen.UI.IDataConverter dataConverter)
        {
            // Returns the added descriptor so callers can adjust its converter.
            return cbmAccountsSummary.Descriptors.Add(
                new FensaFen.UI.WinForms.ControlBindingDescriptor(controlToBind, typeof(CrmListViewObject), propertyPath, dataConverter));
        } // AddBindingDescriptor
        #endregion AddDataConverters & AddBindingDescriptor

        #region OnPaint
        /// <summary>
        /// Draws a one-pixel CornflowerBlue line at y = 37, inset 8 pixels on each side. For
        /// example, at the designer width of 775 it runs from x = 8 to x = 767, matching the header
        /// panel that starts at 8 and is 759 wide.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (var blackPen = new Pen(Color.CornflowerBlue, 1f))
            {
                var pnt1 = new Point(8, 37);
                var pnt2 = new Point(this.Width - 8, 37);

                e.Graphics.DrawLine(blackPen, pnt1, pnt2);
            }
        }
        #endregion OnPaint

        #endregion Private Methods
    }
}
