/*
 * Shows a semi-transparent, borderless list of notification messages at an offset from its owner
 * form, and follows the owner when it moves. AddNotifications grows the window to fit before
 * inserting messages in descending Order, and RemoveMessages shrinks its height afterwards; both
 * resize only while IsAutoSizing is on. Width changes shift the stored offset so the right edge
 * keeps its place beside the owner. A manual drag that leaves the window smaller than the last
 * ideal size turns auto-sizing off.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
	public class NotificationWindow : ResizeableOpacityWindow
	{
		#region Member Fields

		/// <summary>
		/// Last size seen by OnSizeChanged, used to work out how much the width changed.
		/// </summary>
		private Size m_PreviousSize;
		/// <summary>
		/// Unclamped size last computed by auto-sizing, or the size when a manual drag began;
		/// checked when the drag ends.
		/// </summary>
		private Size m_IdealSize;
		private Point m_OffsetFromParent;
		private System.ComponentModel.IContainer components = null;
		private NotificationListBox lsbNotifications;

		#endregion
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationWindow"/> class.
		/// </summary>
		public NotificationWindow()
		{
			InitializeComponent();
			// Reset after InitializeComponent so any shift OnSizeChanged applied while the
			// designer size was set is discarded.
			OffsetFromParent = new Point(0, 0);
			IsAutoSizing = true;
			// Overrides the designer's 0.85 so the window starts at the same level as the Dim
			// opacity mode.
			Opacity = .75;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether this instance is auto sizing.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is auto sizing; otherwise, <c>false</c>.
		/// </value>
		public bool IsAutoSizing { get; set; }

		/// <summary>
		/// Gets or sets the offset from the parent window.
		/// </summary>
		/// <value>The offset from the parent window.</value>
		public Point OffsetFromParent
		{
			get { return m_OffsetFromParent; }
			set
			{
				m_OffsetFromParent = value;
				// Repositions at once when an owner is set; otherwise UpdateLocation returns
				// without moving.
				UpdateLocation();
			}
		}

		/// <summary>
		/// If set, this is will be the maxmimum size to the control. Set to Empty to use the full size of the screen.
		/// </summary>
		public Size MaximumAutoSize { get; set; }

		/// <summary>
		/// Gets or sets the image list used to display notification message icons.
		/// </summary>
		public ImageList ImageList
		{
			get { return lsbNotifications.ImageList; }
			set { lsbNotifications.ImageList = value; }
		}

		#endregion

		#region Auto Sizing

		/// <summary>
		/// Binds to owner form. So as the owner moves, this window follows.
		/// </summary>
		public void BindToOwner()
		{
			if (Owner != null)
			{
				// Owner must already be set, or nothing is subscribed.
				Owner.Move += ParentFormMoved;
			}
		}

		private void ParentFormMoved(object sender, EventArgs e)
		{
			UpdateLocation();
		}

		private void UpdateLocation()
		{
			if (Owner == null) return;
			Location = new Point(Owner.Location.X + OffsetFromParent.X, Owner.Location.Y + OffsetFromParent.Y);
		}

		#endregion

		#region Add/remove messages

		public void AddNotifications(System.Collections.Generic.IEnumerable<NotificationMessage> messages )
		{
			// The sequence is enumerated several times (count, sizing, insertion), so it must
			// yield the same items each time.
			if (messages.Count() == 0) return;
			if (IsAutoSizing)
			{
				AutoSizeWindowBeforeAdd(messages);
			}

			// Deferred query that re-reads Items on each loop pass, so messages inserted earlier
			// in the loop are taken into account.
			var sortedMessages = lsbNotifications.Items.Cast<NotificationMessage>().OrderBy(m => m.Order);

			foreach(NotificationMessage message in messages)
			{
				NotificationMessage nextLowest = sortedMessages.Where(m => m.Order < message.Order).LastOrDefault();
				if (nextLowest != null)
				{
					// Inserting before the highest lower Order keeps the list descending: [7,5]
					// plus 6 finds 5 and gives [7,6,5]; a message with nothing lower goes to the
					// end.
					lsbNotifications.Items.Insert(lsbNotifications.Items.IndexOf(nextLowest) , message);
				}
				else
				{
					lsbNotifications.Items.Add(message);
				}
			}
		}

		public void RemoveMessages(System.Collections.Generic.IEnumerable<NotificationMessage> messages)
		{
			if (messages.Count() == 0) return;
			foreach(NotificationMessage message in messages)
			{
				lsbNotifications.Items.Remove(message);
			}
			if (IsAutoSizing)
			{
				AutoSizeWindowAfterRemove();
			}
		}

		#endregion

		#region Auto Sizing

		private void AutoSizeWindowAfterRemove()
		{
			int width = Width;
			// Width is kept; height covers the remaining items plus 5, e.g. 2 items × 16 + 5 = 37,
			// then is raised to MinimumSize.
			int height = (lsbNotifications.ItemHeight * lsbNotifications.Items.Count) + 5;
			m_IdealSize = new Size(width, height);
			width = Math.Max(width, MinimumSize.Width);
			height = Math.Max(height, MinimumSize.Height);
			Size = new Size(width, height);
		}

		private void AutoSizeWindowBeforeAdd(System.Collections.Generic.IEnumerable<NotificationMessage> messages)
		{
			NotificationMessage longestMessage =
				messages.OrderByDescending(m => m.Message.Length).FirstOrDefault();
			int width = longestMessage == null ? 0 : CalculateRequiredWidth(longestMessage.Message);
			// Counts existing and new items, e.g. 3 + 2 items at height 16 gives 85.
			int height = (lsbNotifications.ItemHeight * (lsbNotifications.Items.Count + messages.Count())) + 5;
			m_IdealSize = new Size(width, height);
			if (!MaximumAutoSize.IsEmpty)
			{
				width = Math.Min(width, MaximumAutoSize.Width);
				height = Math.Min(height, MaximumAutoSize.Height);
			}
			// Adding never shrinks the window below its current size.
			width = Math.Max(width, Size.Width);
			height = Math.Max(height, Size.Height);
			Size = new Size(width, height);
		}

		private int CalculateRequiredWidth(string message)
		{
			const int MESSAGE_PADDING = 30;
			const int ICON_WIDTH = 22;
			// Measured text width plus 52 pixels for padding and the icon.
			return TextRenderer.MeasureText(message, lsbNotifications.Font).Width + MESSAGE_PADDING + ICON_WIDTH;
		}
		#endregion

		#region Event Handlers

			private void OnNotificationsMouseEnter(object sender, EventArgs e)
			{
				OpacityMode = OpacityModeTypes.Bright;
			}

			private void OnNotificationsMouseLeave(object sender, EventArgs e)
			{
				OpacityMode = OpacityModeTypes.Dim;
			}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Calculated from the width change: growing from 500 to 540 moves offset X from 100 to
			// 60, keeping the right edge fixed.
			if (Size == m_PreviousSize) return;
			int xDifference = Size.Width - m_PreviousSize.Width;
			// Writes the field rather than the property so the location is updated only once,
			// below.
			m_OffsetFromParent = new Point(OffsetFromParent.X - xDifference, OffsetFromParent.Y);
			m_PreviousSize = Size; 
			UpdateLocation();
		}
			protected override void OnResizeBegin(EventArgs e)
			{
				// Marks the starting size so the resize-end handler can compare against it.
				m_IdealSize = Size;
			}

			private void OnNotificationWindowResizeEnd(object sender, EventArgs e)
			{
				// Stays on only if the drag shrank neither dimension: with an ideal of 400×85,
				// dragging to 380×100 turns auto-sizing off.
				IsAutoSizing = Size.Width >= m_IdealSize.Width && !(Size.Height < m_IdealSize.Height);
			}

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lsbNotifications = new NotificationListBox();
			this.SuspendLayout();
			// 
			// lsbNotifications
			// 
			this.lsbNotifications.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.lsbNotifications.BackColor = Color.FromArgb(20, 20, 20);
			this.lsbNotifications.BorderStyle = BorderStyle.None;
			this.lsbNotifications.DrawMode = DrawMode.OwnerDrawFixed;
			this.lsbNotifications.ForeColor = Color.FromArgb(224, 224, 224);
			this.lsbNotifications.ImageList = null;
			this.lsbNotifications.IntegralHeight = false;
			this.lsbNotifications.ItemHeight = 16;
			this.lsbNotifications.Location = new Point(3, 0);
			this.lsbNotifications.Name = "lsbNotifications";
			this.lsbNotifications.SelectionMode = SelectionMode.None;
			this.lsbNotifications.Size = new Size(533, 98);
			this.lsbNotifications.TabIndex = 0;
			this.lsbNotifications.TabStop = false;
			this.lsbNotifications.UseTabStops = false;
			this.lsbNotifications.MouseEnter += new EventHandler(this.OnNotificationsMouseEnter);
			this.lsbNotifications.MouseLeave += new EventHandler(this.OnNotificationsMouseLeave);
			// 
			// NotificationWindow
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(111, 157, 217);
			this.ClientSize = new Size(536, 101);
			this.Controls.Add(this.lsbNotifications);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "NotificationWindow";
			this.Opacity = 0.85;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "ValidationFailureWindow";
			this.ResizeEnd += new EventHandler(this.OnNotificationWindowResizeEnd);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
