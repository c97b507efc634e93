/*
 * A DevExpress GridControl that can show a busy state: while busy it is disabled and painted with
 * a translucent white layer and a centred animated image. The animation's frame callbacks lead to
 * repaints through OnFrameChanged, and OnPaint adds the overlay through PaintBusy. Exceptions
 * thrown while painting are logged, after which a private Control state flag is cleared by
 * reflection and a refresh is queued, so the control can paint again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using DevExpress.Data;
using DevExpress.XtraGrid;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Controls.WinForms
{
	public class DynamicUiGridControl : GridControl, IDynamicUIControl
	{
		#region Fields
		private bool m_IsShowingBusy;
		private readonly Bitmap m_Bitmap;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private IList<string> m_DynamicUpdateableColumns =new List<string>();
		#endregion

		#region Properties
		public bool IsBusy
		{
            get
            {
                return m_IsShowingBusy;
            }

			set
			{
				// SetBusyState is run through SafeInvokeSync, so IsBusy can be set from any
				// thread.
				this.SafeInvokeSync(x => SetBusyState(value));
			}
		}

        public IList<string> DynamicUpdateableColumns
        {
            get
            {
                return m_DynamicUpdateableColumns;
            }
        }
		#endregion

		public DynamicUiGridControl()
            : base()
		{
			if (CurrencyDataController.DisableThreadingProblemsDetection == false)
			{
				// This setting is static, so it applies to every DevExpress grid in the process
				// and not just to this one.
				CurrencyDataController.DisableThreadingProblemsDetection = true;
			}
			m_Bitmap = Resources.BusyAnimation;
		}

		private void SetBusyState(bool showIsBusy)
		{
			if (showIsBusy == m_IsShowingBusy)
			{
				return;
			}
			m_IsShowingBusy = showIsBusy;
			if (m_IsShowingBusy)
			{
				// Animation restarts from the first frame each time the control becomes busy.
				m_Bitmap.SelectActiveFrame(FrameDimension.Time, 0);
				ImageAnimator.Animate(m_Bitmap, OnFrameChanged);
			}
			else
			{
				ImageAnimator.StopAnimate(m_Bitmap, OnFrameChanged);
			}
			// Input is blocked for exactly as long as the overlay is shown.
			Enabled = !m_IsShowingBusy;
		}

		private void OnFrameChanged(object o, EventArgs e)
		{
			// ImageAnimator raises frame callbacks on its own thread, so the invalidation is
			// marshalled asynchronously and does not block that thread.
			this.SafeInvokeAsync(x => Invalidate());
		}

        protected override void OnPaint(PaintEventArgs e)
        {
			((ISynchronizeInvoke)this).SafeInvokeDelegate((MethodInvoker)(() =>
			{
				//The base paint occasionaly results in an exception on some machines,
				//so catch it and manually fix with InvokePaintException
				try
				{
					base.OnPaint(e);
					if (m_IsShowingBusy)
					{
						PaintBusy(e);
					}
				}
				catch (Exception ex)
				{
					InvokePaintException(ex);
				}
			}));
		}

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                base.OnPaintBackground(pevent);
            }
            catch (Exception ex)
            {
                InvokePaintException(ex);
            }
        }
        private void InvokePaintException(Exception ex)
        {
            Logger.Info("A painting exception occured.", ex);

            //Cannot catch the dreaded Big Red X Exception
            //Manually resetting Control state seems to fix
            ResetExceptionState(this);
            this.SafeInvokeAsync(x => x.Refresh());
        }

        [ReflectionPermission(SecurityAction.Demand, MemberAccess = true)]
        private void ResetExceptionState(Control control)
        {
            try
            {
                Logger.Debug("Trying to correct BIG RED X problem!");
                // This calls the non-public Control.SetState to clear the flag given here. Any
                // failure is logged and then ignored.
                typeof(Control).InvokeMember("SetState",
                                             BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                                             null,
                                             control,
                                             new object[] { 0x400000, false });
                
                Logger.Debug("Fix applied...");
            }
            catch(Exception ex)
            {
                Logger.Error("An error occured when attempting to fix the BIG RED X problem", ex);
            }
        }

        private void PaintBusy( PaintEventArgs e)
        {
            // The lock is held while frames are advanced and the bitmap is drawn, since the
            // animator works on this bitmap from another thread.
            lock (m_Bitmap)
            {
                ImageAnimator.UpdateFrames();

                //Draw a semi-transparent overlay to make the control look obviously disabled
                using (Brush b = new SolidBrush(Color.FromArgb(100, 255, 255, 255)))
                {
                    // Alpha 100 out of 255 lets the grid show through faintly.
                    e.Graphics.FillRectangle(b, DisplayRectangle);
                }

                //And draw the busy indicator
                e.Graphics.DrawImage(m_Bitmap
                                     , new Point(Width / 2 - (m_Bitmap).Width / 2
                                                 , Height / 2 - (m_Bitmap).Height / 2));
            }
        }
	}
}
