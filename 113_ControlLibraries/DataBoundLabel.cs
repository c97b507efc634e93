/*
 * A borderless TextEdit that is not a tab stop and has zero margin, so it looks like a label. It
 * follows its parent's background colour and draws a dashed outline in the designer so its bounds
 * can be seen there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Controls.WinForms
{
	public class DataBoundLabel : TextEdit
	{
		private Control m_SubscribedParent;

		public DataBoundLabel()
		{
			SetupDataboundLabel();
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (DesignMode)
			{
				// At runtime there is no border, so this outline only helps with placing the
				// control in the designer.
				ControlPaint.DrawBorder(e.Graphics,
				                        ClientRectangle,
				                        Color.Tomato,
				                        ButtonBorderStyle.Dashed);
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// The handler is detached from the previous parent so that an old parent neither keeps
			// a reference to this label nor recolours it.
			if (m_SubscribedParent != null)
			{
				m_SubscribedParent.BackColorChanged -= Parent_BackColorChangedHandler;
				m_SubscribedParent = null;
			}
			if (Parent == null) return;
			// The colour is copied at once, because the handler only reacts to later changes.
			BackColor = Parent.BackColor;
			Parent.BackColorChanged += Parent_BackColorChangedHandler;
			m_SubscribedParent = Parent;
		}

		void Parent_BackColorChangedHandler(object sender, EventArgs e)
		{
			BackColor = Parent.BackColor;
		}

		private void SetupDataboundLabel()
		{
			TabStop = false;
			// Don't allow the user to do anything.
			BorderStyle = BorderStyles.NoBorder;
			LookAndFeel.UseDefaultLookAndFeel = false;
			LookAndFeel.UseWindowsXPTheme = false;
			Margin = new Padding(0, 0, 0, 0);
		}
	}
}
