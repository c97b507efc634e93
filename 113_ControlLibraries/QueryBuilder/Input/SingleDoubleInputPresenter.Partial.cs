/*
 * Presents a single floating-point input by resolving the view registered as
 * inputView:\System.Double and forwarding reads, writes and teardown to it. Unlike the date and
 * string presenters, it reports that a value exists as soon as it is attached to its parent. It
 * also converts incoming values to double before the view receives them, which the view's cast
 * depends on.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public class SingleDoubleInputPresenter : BaseQueryInputPresenter
    {
        private IQueryLinePresenter m_ParentPresenter;

        public SingleDoubleInputPresenter(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            // Resolved once in the constructor. View casts this object to Control, so the
            // registration must supply a Control.
            m_InputControlView = UnityContainer.Resolve<
                IQueryInputView>("inputView:\\System.Double");
        }

        private readonly IQueryInputView m_InputControlView;

        #region Overrides

        public override IQueryLinePresenter ParentPresenter
        {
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
            m_ParentPresenter = parentPresenter;
            InputControlView.SetPresenter(this);
            InputControlView.ValueExists += RaiseValueExists;
            // The spin editor starts at zero rather than empty, so a value already exists when the
            // presenter attaches. The signal is raised after the subscription above.
            this.RaiseValueExists(true);
        }

        public override IEnumerable<object> GetInputValues()
        {
            return InputControlView.GetInputValues();
        }

        public override void SetInputValues(IEnumerable<object> matchArguments)
        {
            InputControlView.SetInputValues(new object[] { Convert.ToDouble(matchArguments.First()) });
        }

        public override void TearDown()
        {
            // Detach from the view's event before its teardown, reversing SetParentPresenter.
            InputControlView.ValueExists -= RaiseValueExists;
            InputControlView.TearDown();
            base.TearDown();
        }

        #endregion
    }
}
