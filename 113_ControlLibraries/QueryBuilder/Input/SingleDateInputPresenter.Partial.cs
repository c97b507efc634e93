/*
 * Presents a single date input by resolving the view registered as inputView:\singleDate and
 * forwarding value reads, writes and teardown to it. SetParentPresenter links the pair: it stores
 * the parent, gives the view a back-reference and subscribes to the view's ValueExists event.
 * TearDown undoes the subscription before the view and the base class clean up.
 */
#region

using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public class SingleDateInputPresenter : BaseQueryInputPresenter
    {
        private IQueryLinePresenter m_ParentPresenter;

        public SingleDateInputPresenter(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            // Resolved by name in the constructor, so the readonly field below is set exactly
            // once. The View property casts this object to Control, so the registered view must
            // derive from Control.
            m_InputControlView = UnityContainer.Resolve<
                IQueryInputView>("inputView:\\singleDate");
        }

        private readonly IQueryInputView m_InputControlView;

        #region Overrides

        public override IQueryLinePresenter ParentPresenter
        {
            // Null until SetParentPresenter has run.
            get { return m_ParentPresenter; }
        }

        public override Control View
        {
            get { return (Control)InputControlView; }
        }

        public override IQueryInputView InputControlView
        {
            get { return m_InputControlView; }
        }

        public override void SetParentPresenter(
            IQueryLinePresenter parentPresenter)
        {
            // No value-exists signal is raised here, because the date editor starts with a null
            // value.
            m_ParentPresenter = parentPresenter;
            InputControlView.SetPresenter(this);
            InputControlView.ValueExists += RaiseValueExists;
        }

        public override IEnumerable<object> GetInputValues()
        {
            return InputControlView.GetInputValues();
        }

        public override void SetInputValues(IEnumerable<object> matchArguments)
        {
            InputControlView.SetInputValues(matchArguments);
        }

        public override void TearDown()
        {
            // Unsubscribe before the view tears down, reversing the subscription made in
            // SetParentPresenter, so the view keeps no handler pointing at this presenter.
            InputControlView.ValueExists -= RaiseValueExists;
            InputControlView.TearDown();
            base.TearDown();
        }

        #endregion
    }
}
