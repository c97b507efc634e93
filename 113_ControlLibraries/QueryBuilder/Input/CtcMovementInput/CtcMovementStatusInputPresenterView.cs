/*
 * Lets a user pick one CTC movement status from a drop-down and converts between that pick and the
 * query's integer code. SetDataSource must run before SetInputValues, because the stored list is
 * searched there. Each edit-value change reports through ValueExists whether a status is selected,
 * until TearDown unhooks the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput
{
    public partial class CtcMovementStatusInputPresenterView : DevExpress.XtraEditors.XtraUserControl, ICtcMovementStatusInputView
    {
        /// <summary>
        /// Holds the list last passed to SetDataSource; SetInputValues looks codes up in it.
        /// </summary>
        private IList<CtcMovementStatusInputViewObject> m_ViewObject;

        public CtcMovementStatusInputPresenterView()
        {
            InitializeComponent();
       
            // This is subscribed after InitializeComponent because the editor only exists once
            // that has run.
            singleLookUpEdit.EditValueChanged += OnLookupEditChanged;
        }

        public IQueryInputPresenter Presenter { get; private set; }

        public void SetPresenter(IQueryInputPresenter presenter)
        {
            Presenter = presenter;

        }
        

        public void SetDataSource(IList<CtcMovementStatusInputViewObject> ctcMovementStatusInputViewObjects)
        {
            m_ViewObject = ctcMovementStatusInputViewObjects;
            SetupLookupEdit(singleLookUpEdit, ctcMovementStatusInputViewObjects);
           
        }

        private void SetupLookupEdit(DevExpress.XtraEditors.LookUpEdit lookUpEdit, IList<CtcMovementStatusInputViewObject> dataSource)
        {
            lookUpEdit.Properties.DataSource = dataSource;

        }

        #region IQueryInputView

        /// <summary>
        /// Always yields exactly one item: the selected status's Code, or null when nothing is
        /// selected.
        /// </summary>
        public IEnumerable<object> GetInputValues()
        {
            var ctcMovementStatus = singleLookUpEdit.EditValue as CtcMovementStatusInputViewObject;
            yield return ctcMovementStatus?.Code;
        }



        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            if (matchArgument == null)
            {
                return;
            }
            // Only the first argument is read, and it must be a boxed int; an empty sequence makes
            // First throw. An unknown code gives null and clears the editor, e.g. code 7 when only
            // codes 1 and 2 are loaded.
            var convertedValue = (int)matchArgument.First();
            var lookupValue = m_ViewObject.FirstOrDefault(x => x.Code == convertedValue);
            singleLookUpEdit.EditValue = lookupValue;
        }

        public void TearDown()
        {
            singleLookUpEdit.EditValueChanged -= OnLookupEditChanged;
        }

        private void OnLookupEditChanged(object sender, EventArgs e)
        {
            // Clearing the editor this way raises ValueExists(false).
            var hasValue = singleLookUpEdit.EditValue != null;
            RaiseValueExists(hasValue);
        }

        private void RaiseValueExists(bool exists)
        {
            ValueExists?.Invoke(exists);
        }

        public event Action<bool> ValueExists;

        #endregion
    }
}
