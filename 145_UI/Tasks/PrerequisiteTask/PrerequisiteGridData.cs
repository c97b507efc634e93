// Written for the build (no file of the first commit holds it): one row of the prerequisite grid, the check, its result
// and the icon that the view sets from ImageIdentifier (0 none, 1 passed, 2 running, 3 failed, 4 warned).
using System.ComponentModel;
using System.Drawing;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    /// <summary>
    /// A grid row whose four setters each store the value and raise PropertyChanged, even when the
    /// value has not changed, so a bound grid refreshes that cell. Property names come from a
    /// lambda over the property rather than from a string literal.
    /// </summary>
    public class PrerequisiteGridData : INotifyPropertyChanged
    {
        /// <summary>
        /// Every PropertyChanged raise goes through this invoker's SafeInvokeAsync; the row does no
        /// other thread handling of its own.
        /// </summary>
        private readonly ISafeInvoker m_SafeInvoker;
        private Image m_Icon;
        private string m_Check;
        private string m_Result;
        private int m_ImageIdentifier;

        public PrerequisiteGridData(ISafeInvoker safeInvoker)
        {
            m_SafeInvoker = safeInvoker;
        }

        public Image Icon
        {
            get => m_Icon;
            set
            {
                m_Icon = value;
                RaisePropertyChanged(Utilities.GetMemberName<PrerequisiteGridData>(x => x.Icon));
            }
        }

        public string Check
        {
            get => m_Check;
            set
            {
                m_Check = value;
                RaisePropertyChanged(Utilities.GetMemberName<PrerequisiteGridData>(x => x.Check));
            }
        }

        public string Result
        {
            get => m_Result;
            set
            {
                m_Result = value;
                RaisePropertyChanged(Utilities.GetMemberName<PrerequisiteGridData>(x => x.Result));
            }
        }

        public int ImageIdentifier
        {
            get => m_ImageIdentifier;
            set
            {
                m_ImageIdentifier = value;
                RaisePropertyChanged(Utilities.GetMemberName<PrerequisiteGridData>(x => x.ImageIdentifier));
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // The handler is read inside the invoked lambda, so it reaches the subscribers
            // attached when the lambda runs; with none attached, the ?. operator makes the raise
            // do nothing.
            m_SafeInvoker.SafeInvokeAsync(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
