// Written for the build: the base of the query builder's input presenters (single string/date/integer/double, CTC movement
// status), named by them; it holds the container, raises ValueExists and applies the operator's formatter.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.InputFormatters;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public abstract class BaseQueryInputPresenter : IQueryInputPresenter
    {
        private IQueryBuilderFormatter m_Formatter;

        protected BaseQueryInputPresenter(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        protected IUnityContainer UnityContainer { get; private set; }

        public abstract IQueryLinePresenter ParentPresenter { get; }
        public abstract Control View { get; }
        public abstract IQueryInputView InputControlView { get; }

        /// <summary>Whether the user has given a value.</summary>
        public bool IsComplete { get; private set; }

        public event Action<IQueryInputPresenter> ValueExists;

        /// <summary>Applies the formatter registered as "formatter:\name" to the input controls of the view.</summary>
        public void SetFormatter(string formatterName)
        {
            if (string.IsNullOrEmpty(formatterName)) return;
            m_Formatter = UnityContainer.Resolve<IQueryBuilderFormatter>("formatter:\\" + formatterName);
            foreach (Control control in View.Controls)
            {
                m_Formatter.FormatControl(control);
            }
        }

        public abstract void SetParentPresenter(IQueryLinePresenter parentPresenter);
        public abstract IEnumerable<object> GetInputValues();
        public abstract void SetInputValues(IEnumerable<object> matchArguments);

        public virtual void TearDown()
        {
            if (m_Formatter != null) m_Formatter.TearDown();
        }

        protected void RaiseValueExists(bool valueExists)
        {
            IsComplete = valueExists;
            ValueExists?.Invoke(this);
        }
    }
}
