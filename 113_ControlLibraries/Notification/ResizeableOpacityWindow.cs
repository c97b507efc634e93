/*
 * Borderless form that is shown without taking focus, switches between a dim and bright opacity,
 * and answers hit tests so its left edge, bottom edge and bottom-left corner can be dragged to
 * resize it.
 */
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
	public class ResizeableOpacityWindow : Form
	{
		private OpacityModeTypes m_OpacityMode;

		#region Constructor
		public ResizeableOpacityWindow()
		{
			OpacityMode = OpacityModeTypes.Dim;
		}

		#endregion
		#region Properties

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
				// Dim gives 0.75; any other mode gives 0.9.
				Opacity = m_OpacityMode == OpacityModeTypes.Dim ? .75 : .9f;
			}
		}
		#endregion
		#region Resizing Area


			protected override void WndProc(ref Message m)
			{
				if (m.Msg != WinMessages.WM_NCHITTEST)
				{
					base.WndProc(ref m);
					return;
				}
				// Screen coordinates, compared with the form's screen Left and Top; e.g. Left 100
				// and cursor x 105 falls within the 10-pixel left band.
				int xPos = WinMessages.LoWord(m.LParam.ToInt32());
				int yPos = WinMessages.HiWord(m.LParam.ToInt32());
				if (((xPos - Left) < 10) && (yPos - Top) > (Height - 10))
				{
					m.Result = (IntPtr)WinMessages.HTBOTTOMLEFT;
				}
				else if ((xPos - Left) < 10)
				{
					m.Result = (IntPtr)WinMessages.HTLEFT;
				}
				else if ((yPos - Top) > (Height - 10))
				{
					m.Result = (IntPtr)WinMessages.HTBOTTOM;
				}
				else
				{
					base.WndProc(ref m);
				}
			}


		#endregion
		#region Fade/Show/Hide Window
		/// <summary>
		/// Show the Notification Window
		/// </summary>
		public void FadeIn()
		{
			FadeIn(0);
		}
		public void FadeIn(int animationDelay)
		{
			// Returns without showing once the form is disposed.
			if (IsDisposed) return;
			Show();
		}

		/// <summary>
		/// Hide the Notification Window
		/// </summary>
		public void FadeOut()
		{
			Hide();
		}
		#endregion
	}

}
