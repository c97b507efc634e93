/*
 * Holds the Control given at construction and forwards each delegate, plus its single argument in
 * the generic form, to the SafeInvokeAsync extension on that control, so callers reach it through
 * ISafeInvoker alone.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class SafeInvoker : ISafeInvoker
    {
        private readonly Control m_Control;
        public SafeInvoker(Control control)
        {
            m_Control = control;
        }
        #region Public Methods
        public void SafeInvokeAsync(Action methodToCall)
        {
            m_Control.SafeInvokeAsync(methodToCall);
        }

        public void SafeInvokeAsync<T>(Action<T> methodToCall, T param1)
        {
            m_Control.SafeInvokeAsync(methodToCall, param1);
        }
        #endregion
    }
}
