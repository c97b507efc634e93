/*
 * Connects a consignment security declaration editing screen to its presenter. After construction,
 * SetPresenter must be called to wire everything up. It stores the presenter, binds the toolbar,
 * lookup and clear buttons to presenter commands, and points the binding manager at the
 * presenter's view object. It then subscribes to that object's property changes and fills the
 * three lookup dropdowns. When SecurityStatus changes, the matching security status check edit is
 * checked and drawn in bold, and HostClosed later detaches the command binders and clears some
 * manual data bindings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using FensaFen.UI;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    public partial class ConsignmentSecurityDeclarationView : BaseAsynchronousDataView, IConsignmentSecurityDeclarationView, INotifyWindowClosing, INotifyWindowClosed
    {
        /// <summary>
        /// Null until SetPresenter runs; HostClosing checks for that, but ViewObject and the other
        /// members assume it is set.
        /// </summary>
        private IConsignmentSecurityDeclarationPresenter m_Presenter;

        /// <summary>
        /// Shared by both category lookups; its argument is the LookUpEdit to clear, so one handler
        /// serves both controls.
        /// </summary>
        private readonly ICommand m_ClearListBoxCommand;

        /// <summary>
        /// Casts on every access, so it throws if no presenter has been set or if the presenter's
        /// view object is of another type.
        /// </summary>
        private ConsignmentSecurityDeclarationViewObject ViewObject { get { return (ConsignmentSecurityDeclarationViewObject) m_Presenter.ViewObject; } }

        /// <summary>
        /// Builds the controls first, then resolves the command factory from the container to
        /// create the clear-list command.
        /// </summary>
        public ConsignmentSecurityDeclarationView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();

            var delegateCommandFactory = unityContainer.Resolve<IDelegateCommandFactory>();
            m_ClearListBoxCommand = delegateCommandFactory.CreateDelegateCommand<LookUpEdit>(ClearListBoxCommandHandler);
        }

        /// <summary>
        /// Builds only the controls, so m_ClearListBoxCommand stays null on this path.
        /// </summary>
        public ConsignmentSecurityDeclarationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter must be stored before anything reads ViewObject. The binding source, the
        /// PropertyChanged subscription and the custom bindings all depend on it.
        /// </summary>
        public void SetPresenter(IConsignmentSecurityDeclarationPresenter presenter)
        {
            m_Presenter = presenter;
            SetPdfGlyph();

            SimpleButtonClickCommandBinder.Bind(m_Presenter.ClearReceivedFromRegulatedAgentCommand, btnRemoveReceivedFrom);

            // Button index 0 is the Close button added in the designer; the Combo button at index
            // 1 is the action button. The exemption command receives the current EditValue, while
            // the category commands receive the control itself.
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.ClearExceptionCommand, lueGroundsForExemption, 0, p => p.EditValue);
            ButtonEditButtonClickedCommandBinder.Bind(m_ClearListBoxCommand, lueIssuingEntityCategory, 0, b => lueIssuingEntityCategory);
            ButtonEditButtonClickedCommandBinder.Bind(m_ClearListBoxCommand, lueReceivedFromCategory, 0, b => lueReceivedFromCategory);

            // Toolbar
            BarItemClickedCommandBinder.Bind(m_Presenter.PrintCommand, btnPrint);
            BarItemClickedCommandBinder.Bind(m_Presenter.GeneratePdfCommand, btnCreatePdf);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSaveAndClose);

            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupOriginCommand, beOriginDescription);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDestinationCommand, beDestinationDescription);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupFirstTransferPointCommand, beFirstTransferPointDescription);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupSecondTransferPointCommand, beSecondTransferPointDescription);

            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupOriginCommand, txtOrigin);
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupDestinationCommand, txtDestination);
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupFirstTransferPointCommand, txtFirstTransferPoint);
            TextBoxCoreLookupCommandBinder.Bind(m_Presenter.LookupSecondTransferPointCommand, txtSecondTransferPoint);

            // Wrapping the view object lets the designer's descriptors resolve paths such as
            // RegulatedIssuingEntity.Country against it.
            cbmConsignmentSecurityDeclaration.BindingSource = new BindingSource {DataSource = ViewObject};

            ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            SetCustomBindings();
        }

        private void SetPdfGlyph()
        {
            // The designer gives btnCreatePdf no glyph, so the large icon IconReader returns for
            // the .pdf extension is used, and the paint style is set so both caption and glyph
            // show.
            var pdfIcon = IconReader.GetFileIcon(".pdf", IconReader.IconSize.Large, false).ToBitmap();
            btnCreatePdf.Glyph = pdfIcon;
            btnCreatePdf.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        }

        /// <summary>
        /// Clears the panel first so each call replaces the previously hosted control. A
        /// non-Control argument throws InvalidCastException at the cast.
        /// </summary>
        public void HostScreeningMethodControl(object controlToHost)
        {
            SuspendLayout();
            pnlScreeningMethods.Controls.Clear();

            var control = (Control)controlToHost;
            pnlScreeningMethods.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        /// <summary>
        /// Same replace-and-fill pattern as HostScreeningMethodControl, applied to the other
        /// regulated entities panel.
        /// </summary>
        public void HostOtherRelatedEntitiesControl(object controlToHost)
        {
            SuspendLayout();
            pnlOtherRegulatedEntities.Controls.Clear();

            var control = (Control)controlToHost;
            pnlOtherRegulatedEntities.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        private void ClearListBoxCommandHandler(LookUpEdit lookupEditControlToClear)
        {
            // A null value shows the empty NullText configured in the designer.
            lookupEditControlToClear.EditValue = null;
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The member name is taken from an expression, so a rename of SecurityStatus keeps
            // this comparison in step.
            if (e.PropertyName != Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.SecurityStatus))
                return;

            object control;

            // "SHR" and "SCO" select their own check edits; any other value, including null,
            // selects SPX. All three share RadioGroupIndex 5, so checking one unchecks the others.
            if (ViewObject.SecurityStatus == "SHR")
            {
                chkShr.Checked = true;
                control = chkShr;
            }
            else if (ViewObject.SecurityStatus == "SCO")
            {
                chkSco.Checked = true;
                control = chkSco;
            }
            else
            {
                chkSpx.Checked = true;
                control = chkSpx;
            }

            // Attached after the initial check, so later user changes restyle all three options.
            chkSco.CheckedChanged += OnSecurityStatusChanged;
            chkShr.CheckedChanged += OnSecurityStatusChanged;
            chkSpx.CheckedChanged += OnSecurityStatusChanged;

            // Bolds the option chosen from the view object's status.
            SetCheckedSecurityStatusToBold(control);
        }

        private void SetCustomBindings()
        {
            // Each list gets a leading empty entry so the user can pick a blank value.
            lueGroundsForExemption.Properties.DataSource = MakeDropdownList(ViewObject.AvailableGroundsForExemption);

            lueReceivedFromCategory.Properties.DataSource = MakeDropdownList(ViewObject.AvailableRegulatedAgentCategories);
            lueIssuingEntityCategory.Properties.DataSource = MakeDropdownList(ViewObject.AvailableRegulatedAgentCategories);

            // The category lookups bind EditValue directly to the nested entity objects' Category,
            // outside the binding manager.
            lueReceivedFromCategory.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue), ViewObject.ReceivedFromEntity, Utilities.GetMemberName<RegulatedEntityViewObject>(x => x.Category));
            lueIssuingEntityCategory.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue), ViewObject.RegulatedIssuingEntity, Utilities.GetMemberName<RegulatedEntityViewObject>(x => x.Category));
            lueGroundsForExemption.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue), ViewObject, Utilities.GetMemberName<ConsignmentSecurityDeclarationViewObject>(x => x.ExemptionReason));
        }

        private IList<string> MakeDropdownList(IEnumerable<string> seedList)
        {
            // For example, seed ["A", "B"] produces ["", "A", "B"].
            var list = new List<string> {string.Empty};
            list.AddRange(seedList);

            return list;
        }

        private void SetCheckedSecurityStatusToBold(object control)
        {
            // Anything that is not a CheckEdit is ignored.
            var checkEdit = control as CheckEdit;

            if (checkEdit == null)
                return;

            if (checkEdit.Checked)
            {
                // A new Font is built from the current one, keeping its family and size and
                // changing only the style.
                var boldFont = new System.Drawing.Font(checkEdit.Properties.Appearance.Font, System.Drawing.FontStyle.Bold);
                checkEdit.Properties.Appearance.Font = boldFont;
            }
            else
            {
                var regularFont = new System.Drawing.Font(checkEdit.Properties.Appearance.Font, System.Drawing.FontStyle.Regular);
                checkEdit.Properties.Appearance.Font = regularFont;
            }
        }

        /// <summary>
        /// All three are restyled because checking one option unchecks another in the same radio
        /// group.
        /// </summary>
        private void OnSecurityStatusChanged(object sender, EventArgs e)
        {
            SetCheckedSecurityStatusToBold(chkSco);
            SetCheckedSecurityStatusToBold(chkShr);
            SetCheckedSecurityStatusToBold(chkSpx);
        }

        public IViewInfo GetViewInfo()
        {
            // Tells the hosting window its caption, a requested and minimum size of 900 by 650,
            // and which window buttons and taskbar entry to show.
            return new ViewInfo
            {
                { "info://viewTypeName", "view://consignmentSecurityDeclarationView/" },
                { "info://caption", "Consignment Security Declaration" },
                { "info://requestedSize", new System.Drawing.Size(900, 650) },
                { "info://minimumSize", new System.Drawing.Size(900, 650) },
                { "info://showMaximiseBox", true },
                { "info://showMinimiseBox", true },
                { "info://showInTaskBar", true }
            };
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to keep the window open; without a presenter, closing
            // goes ahead.
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // Detaches the command binders attached in SetPresenter from their controls once the
            // window has closed.
            SimpleButtonClickCommandBinder.Unbind(btnRemoveReceivedFrom);

            ButtonEditButtonClickedCommandBinder.Unbind(lueGroundsForExemption);

            // Toolbar
            BarItemClickedCommandBinder.Unbind(btnPrint);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnSaveAndClose);

            ButtonEditButtonClickedCommandBinder.Unbind(lueIssuingEntityCategory);
            ButtonEditButtonClickedCommandBinder.Unbind(lueReceivedFromCategory);

            ButtonEditButtonClickedCommandBinder.Unbind(beOriginDescription);
            ButtonEditButtonClickedCommandBinder.Unbind(beDestinationDescription);
            ButtonEditButtonClickedCommandBinder.Unbind(beFirstTransferPointDescription);
            ButtonEditButtonClickedCommandBinder.Unbind(beSecondTransferPointDescription);

            TextBoxCoreLookupCommandBinder.Unbind(txtOrigin);
            TextBoxCoreLookupCommandBinder.Unbind(txtDestination);
            TextBoxCoreLookupCommandBinder.Unbind(txtFirstTransferPoint);
            TextBoxCoreLookupCommandBinder.Unbind(txtSecondTransferPoint);

            // Removes the manual bindings that SetCustomBindings added for the exemption and
            // received-from category lookups.
            lueGroundsForExemption.DataBindings.Clear();
            lueReceivedFromCategory.DataBindings.Clear();
        }
    }

    #region ISequoiaView Members

    partial class ConsignmentSecurityDeclarationView
    {
        /// <summary>
        /// Explicit interface implementation that forwards to the base class Validate.
        /// </summary>
        bool IConsignmentSecurityDeclarationView.Validate()
        {
            return base.Validate();
        }
    }

    #endregion
}
