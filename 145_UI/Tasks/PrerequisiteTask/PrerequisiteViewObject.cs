/*
 * Holds the state shared between the prerequisite presenter and view: the test records, the grid
 * rows and a completion flag. Both lists are BindingLists, so the view's binding source receives
 * list changes. Setting CompletedWithErrors raises PropertyChanged through the injected
 * ISafeInvoker.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Diagnostics;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public class PrerequisiteViewObject : INotifyPropertyChanged
    {
        private readonly ISafeInvoker m_SafeInvoker;
        private bool m_CompletedWithErrors;

        public IList<ITestRecord> TestsToRun { get; private set; }

        public IList<PrerequisiteGridData> GridData { get; private set; }

        public bool CompletedWithErrors
        {
            get { return m_CompletedWithErrors; }
            // PropertyChanged is raised on every set, even when the value is unchanged. The view
            // relies on this to re-enable its Re-Run button after each run.
            set
            {
                m_CompletedWithErrors = value;
                m_SafeInvoker.SafeInvokeAsync(() =>
                    RaisePropertyChanged(Utilities.GetMemberName<PrerequisiteViewObject>(x => x.CompletedWithErrors)));
            }
        }

        public PrerequisiteViewObject(ISafeInvoker safeInvoker)
        {
            m_SafeInvoker = safeInvoker;
            // Both lists are created once and never replaced, because the view binds to these
            // instances.
            TestsToRun = new BindingList<ITestRecord>();
            GridData = new BindingList<PrerequisiteGridData>();
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); 
        }

        #region event handlers
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
