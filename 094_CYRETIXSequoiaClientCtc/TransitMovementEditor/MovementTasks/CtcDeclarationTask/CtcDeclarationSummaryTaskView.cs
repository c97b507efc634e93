/*
 * Shows a read-only summary of a declaration in six data-bound labels and sends menu clicks and
 * double-clicks to commands on a presenter. SetPresenter and SetBindingSource each clear their
 * earlier bindings before binding again, so either can be called more than once. Double-clicks do
 * nothing until a presenter is set.
 */
using System;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcDeclarationTask
{
    public partial class CtcDeclarationSummaryTaskView : XtraUserControl, ICtcDeclarationSummaryTaskView
    {
        private CtcDeclarationSummaryViewObject m_ViewObject;
        private ICtcDeclarationTaskHostPresenter m_Presenter;

        public CtcDeclarationSummaryTaskView()
        {
            InitializeComponent();

            // Attaches the popup menu to the whole control, so right-clicking shows the two
            // command items.
            bmContextMenu.SetPopupContextMenu(this, mnuContextMenu);
        }

        public void SetPresenter(ICtcDeclarationTaskHostPresenter presenter)
        {
            m_Presenter = presenter;
            // The presenter's title replaces the caption set in the designer.
            grcTask.Text = presenter.Title;

            // Unbinding first clears any binding made by an earlier call before the new
            // presenter's commands are bound.
            UnbindCommandButtons();
            BindCommandButtons();
        }

        public void HideAddArrival()
        {
            // Only the first link is removed; once the item has no links, later calls change
            // nothing.
            if (btnArriveConsingment != null && btnArriveConsingment.Links != null && btnArriveConsingment.Links.Count > 0)
            {
                mnuContextMenu.RemoveLink(btnArriveConsingment.Links[0]);
            }
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnOpenDeclaration);
            BarItemClickedCommandBinder.Unbind(btnArriveConsingment);
        }

        private void BindCommandButtons()
        {
            // Relies on m_Presenter being assigned, which SetPresenter does just before calling
            // this.
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenDeclarationCommand, btnOpenDeclaration);
            BarItemClickedCommandBinder.Bind(m_Presenter.ArriveDeclarationCommand, btnArriveConsingment);
        }

        public void SetBindingSource(CtcDeclarationSummaryViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Clears the DataBindings of all six labels before binding them to the new view
            // object.
            UnbindControls();
            BindControls();
        }

        private void BindControls()
        {
            dblMovementReferenceNumber.Bind(m_ViewObject, x => x.MovementReferenceNumber);
            dblLocalReferenceNumber.Bind(m_ViewObject, x => x.LocalReferenceNumber);
            dblType.Bind(m_ViewObject, x => x.Type);
            dblDeclarationState.Bind(m_ViewObject, x => x.Status);
            dblGuaranteeReference.Bind(m_ViewObject, x => x.GuaranteeReference);
            dblReferenceAmount.Bind(m_ViewObject, x => x.ReferenceAmount);
        }

        private void UnbindControls()
        {
            dblMovementReferenceNumber.DataBindings.Clear();
            dblType.DataBindings.Clear();
            dblDeclarationState.DataBindings.Clear();
            dblGuaranteeReference.DataBindings.Clear();
            dblReferenceAmount.DataBindings.Clear();
            dblLocalReferenceNumber.DataBindings.Clear();
        }

        private void OnControlDoubleClick(object sender, EventArgs e)
        {
            // Sender may also be a plain label, the layout panel or the control itself; only
            // DataBoundLabel senders get their selection length set to zero.
            var control = sender as DataBoundLabel;
            if (control != null)
            {
                control.SelectionLength = 0;
            }

            if (m_Presenter != null)
            {
                m_Presenter.OpenDeclarationCommand.Execute(null);
            }
        }

        public void HostClosed()
        {
            // Releases only the command bindings; label data bindings stay until the next
            // SetBindingSource.
            UnbindCommandButtons();
        }
    }
}
