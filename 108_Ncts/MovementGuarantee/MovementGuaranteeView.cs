/*
 * Shows a guarantee record as a WinForms view made of header references, transit details, a
 * guarantee summary, a hosted grid and a Save/Delete toolbar. The host first calls SetPresenter,
 * then SetBindingSource, which binds the controls to one view object and the toolbar buttons to
 * the presenter's commands. This order matters because binding the buttons dereferences the
 * presenter. While the view is bound, a change to the view object's potential-versus-available
 * flag repaints the total-potential box, and its Paint handler draws a red border when the flag is
 * set. HostClosed undoes every binding and the event subscription before telling the presenter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public partial class MovementGuaranteeView : BaseAsynchronousDataView, IMovementGuaranteeView
    {
        #region Fields (2)

        /// <summary>
        /// Stays null until SetPresenter runs. HostClosing and HostClosed guard against null with
        /// ?., but BindButtons does not.
        /// </summary>
        private IMovementGuaranteePresenter m_Presenter = null;
        /// <summary>
        /// Set by SetBindingSource. The Paint handler and HostClosed check it for null, because
        /// painting can happen before any binding.
        /// </summary>
        private MovementGuaranteeViewObject m_ViewObject = null;

        #endregion Fields

        public MovementGuaranteeView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();

            // Shifts the popup by the system scroll bar width minus 8. For example, with a
            // 17-pixel bar the offset grows by 9.
            popupNotificationManager.HorizontalOffset += SystemInformation.VerticalScrollBarWidth - 8;
        }

        #region Methods (15)

        // Public Methods (9) 

        public IViewInfo GetViewInfo()
        {
            // The host reads these keyed entries. The requested and minimum sizes are given the
            // same value.
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://viewTypeName", "view://ncts/MovementGuaranteeView/");
            viewInfo.Add("info://caption", "Guarantee Record");
            viewInfo.Add("info://requestedSize", new Size(1150, 605));
            viewInfo.Add("info://minimumSize", new Size(1150, 605));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);

            return viewInfo;

        }

        public void SetPresenter(IMovementGuaranteePresenter presenter)
        {
            m_Presenter = presenter;
            // The same presenter is also handed to the base class, so the base view and this view
            // talk to one presenter.
            BaseHostPresenter = m_Presenter;
        }

        /// <summary>
        /// Explicit interface implementation, so callers holding IMovementGuaranteeView get the
        /// base class's validation.
        /// </summary>
        bool IMovementGuaranteeView.Validate()
        {
            return base.Validate();
        }

        public void SetBindingSource(MovementGuaranteeViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // All the controls share this single BindingSource over the view object.
            var source = new BindingSource { DataSource = m_ViewObject };
            // BindControls and BindButtons each clear their old bindings first, so a repeated call
            // replaces the bindings instead of adding to them.
            BindControls(source);
            BindButtons();

            // Drives the border repaint on txtTotalPotential. HostClosed removes this handler.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        public void SetValidationMessages(List<PopupNotificationMessage> errors)
        {
            popupNotificationManager.SetMessages(errors);
        }

        public void ShowValidationMessages(bool show)
        {
            if(show)
                popupNotificationManager.Show();
            else
                popupNotificationManager.Hide();
        }

        /// <summary>
        /// Replaces whatever the panel held, so only the latest grid is hosted. The layout is
        /// suspended so that the clear, the add and the docking are laid out once.
        /// </summary>
        public void SetupGrid(Control gridToHost)
        {
            pnlGrid.SuspendLayout();
            pnlGrid.Controls.Clear();
            var control = gridToHost;
            pnlGrid.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            pnlGrid.ResumeLayout();
        }

        /// <summary>
        /// cancel is passed by reference so the presenter can stop the close. Without a presenter,
        /// cancel keeps the caller's value.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>
        /// Tears down in reverse of setup: command bindings, then control bindings, then the view
        /// object handler, and only then notifies the presenter.
        /// </summary>
        public void HostClosed()
        {
            UnbindButtons();
            UnBindControls();
            if(m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
            m_Presenter?.HostClosed();
        }

        // Private Methods (6) 

        private void BindButtons()
        {
            // Needs a non-null presenter, because SaveCommand and DeleteCommand are read from it.
            UnbindButtons();
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
        }

        private void UnbindButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);
        }


        /// <summary>
        /// Covers every control that BindControls binds. A control added there must also be cleared
        /// here, or closing leaves its binding in place.
        /// </summary>
        private void UnBindControls()
        {
            dblRecordId.DataBindings.Clear();
            dblGuaranteeReference.DataBindings.Clear();
            dblStatus.DataBindings.Clear();
            lblMrn.DataBindings.Clear();
            lblIntoTransitDate.DataBindings.Clear();
            lblWriteOffDate.DataBindings.Clear();
            lblTransitStatus.DataBindings.Clear();
            txtTotalGuarantee.DataBindings.Clear();
            txtAvailableGuarantee.DataBindings.Clear();
            txtTotalPotential.DataBindings.Clear();
            chkAddGuaranteeToNctsDeclaration.DataBindings.Clear();
        }
        /// <summary>
        /// The header and transit labels use DataSourceUpdateMode.Never, so values flow only from
        /// the view object to the screen. The status, amounts and checkbox use OnPropertyChanged,
        /// so a checkbox click writes back at once. Only the two date labels enable formatting, so
        /// their values go through the binding's format conversion before they become label text.
        /// </summary>
        private void BindControls(BindingSource bindingSource)
        {
            UnBindControls();
            dblRecordId.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.RecordId),
                false,
                DataSourceUpdateMode.Never);
            dblGuaranteeReference.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.GuaranteeReference),
                false,
                DataSourceUpdateMode.Never);
            dblStatus.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.Status),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            lblMrn.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.MovementMrn),
                false,
                DataSourceUpdateMode.Never);
            lblIntoTransitDate.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.IntoTransitDate),
                true,
                DataSourceUpdateMode.Never);
            lblWriteOffDate.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.WriteOffDate),
                true,
                DataSourceUpdateMode.Never);
            lblTransitStatus.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.TransitStatus),
                false,
                DataSourceUpdateMode.Never
                );
            txtTotalGuarantee.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.TextEdit>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.TotalGuaranteeReferenceAmount),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            txtAvailableGuarantee.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.TextEdit>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.AvailableGuaranteeReferenceAmount),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            txtTotalPotential.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.TextEdit>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.TotalPotentialAmountForThisRecord),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            chkAddGuaranteeToNctsDeclaration.DataBindings.Add(
                CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.CheckEdit>(x => x.EditValue),
                bindingSource,
                Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.AddGuaranteeToNctsDeclaration),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Reacts only to the flag property, named through GetMemberName rather than a literal.
        /// Invalidate queues a repaint, which runs OnTxtTotalPotentialPaint with the new flag
        /// value.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName.Equals(Utilities.GetMemberName<MovementGuaranteeViewObject>(x => x.IsPotentialAmountGreaterThanAvailableAmount)))
            {
                txtTotalPotential.Invalidate();
            }
        }

        /// <summary>
        /// Draws over the editor after it is painted. The Designer file wires this handler to
        /// txtTotalPotential.Paint.
        /// </summary>
        private void OnTxtTotalPotentialPaint(object sender, PaintEventArgs e)
        {
            if(m_ViewObject == null)
                return;

            if(m_ViewObject.IsPotentialAmountGreaterThanAvailableAmount)
            {
                var rect = e.Graphics.ClipBounds;
                // Shrinks the clip bounds by one pixel on each side, so the 1-pixel rectangle lies
                // inside the painted area.
                rect.Inflate(-1, -1);
                e.Graphics.DrawRectangle(Pens.Red, rect.Left, rect.Top, rect.Width, rect.Height);
            }
            else
            {
                var rect = e.Graphics.ClipBounds;
                rect.Inflate(-1, -1);

                // A transparent pen leaves no visible mark, so once the flag clears only the
                // editor's own painting shows.
                e.Graphics.DrawRectangle(Pens.Transparent, rect.Left, rect.Top, rect.Width, rect.Height);

            }
        }

        #endregion Methods
    }
}
