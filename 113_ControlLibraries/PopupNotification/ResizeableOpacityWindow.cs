/*
 * Base popup form that appears without taking focus and switches its opacity between 0.75 when Dim
 * and 0.9 when Bright. It answers the hit-test message itself, so parts of the borderless form act
 * as resize edges.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    public class ResizeableOpacityWindow : XtraForm
    {
        private OpacityModeTypes m_OpacityMode;
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public OpacityModeTypes OpacityMode
        {
            get { return m_OpacityMode; }
            set
            {
                m_OpacityMode = value;

                Opacity = value == OpacityModeTypes.Dim ? 0.75 : 0.9f;
            }
        }

        public ResizeableOpacityWindow()
        {
            OpacityMode = OpacityModeTypes.Dim;
        }

        protected override void WndProc(ref Message m)
        {
            // Messages other than hit tests go to the base form; hit tests are handled here and
            // never reach it.
            if (m.Msg != (int)WinMessages.WM_NCHITTEST)
            {
                base.WndProc(ref m);
                return;
            }

            // WM_NCHITTEST packs the cursor's screen position into LParam, with x in the low word
            // and y in the high word.
            int x = WinMessages.LoWord(m.LParam.ToInt32());
            int y = WinMessages.HiWord(m.LParam.ToInt32());

            if (x - Left < 10 && y - Top > Height - 10)
            {
                m.Result = (IntPtr)(WinMessages.HTTOPLEFT);
            }
            else if (x - Left < 10)
            {
                // A cursor within 10 pixels of the left edge resizes from the left.
                m.Result = (IntPtr)(WinMessages.HTLEFT);
            }
            else if (y >= Top && y <= Top + 17) // Can't be > Top + 17 because the XtraForm captures the Y hit test from there.
            {
                m.Result = (IntPtr)(WinMessages.HTTOP);
            }
        }

        public void FadeIn()
        {
            FadeIn(0);
        }

        public void FadeIn(int animationDelay)
        {
            if (!IsDisposed)
                Show();
        }

        public void FadeOut()
        {
            Hide();
        }
    }
}
