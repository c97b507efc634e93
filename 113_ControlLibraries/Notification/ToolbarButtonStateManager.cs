/*
 * Keeps error, warning and information counts and shows them on check buttons added to a
 * DevExpress toolbar, or a single success button when all three are zero. Clicking a check button
 * raises ButtonStateChanged with each button's down state. AddToolbarLinks must run first: it
 * creates the buttons through the bar's manager, and the count setters update them.
 * ToggleNotificationVisibility releases all pressed buttons, remembering which ones were down, and
 * on the next call presses that same set again.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using CYRETIX.Sequoia.Controls.WinForms.Properties;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
	internal class ToolbarButtonStateManager : IToolbarButtonStateManager
	{
		/// <summary>
		/// Raised on every button click, including clicks made through PerformClick while toggling.
		/// </summary>
		public event ButtonStateChangedEvent ButtonStateChanged;

		#region Properties

		// This must be supplied in the constructor
		protected bool DesignMode { get; private set; }
		/// <summary>
		/// Spring-sized static item that takes up the bar's free space.
		/// </summary>
		protected BarItem ExpandingSeperator { get; private set; }
		protected BarButtonItem ErrorButton { get; private set; }
		protected BarButtonItem WarningButton { get; private set; }
		protected BarButtonItem InformationButton { get; private set; }
		protected BarButtonItem SuccessButton { get; private set; }

		#endregion

		#region Member Fields

		private Bar m_TargetBar;
		private BarManager m_BarManager;
		private int m_ErrorCount;
		private int m_WarningCount;
		private int m_InformationCount;
		/// <summary>
		/// Set once links are added, so later AddToolbarLinks calls return early.
		/// </summary>
		private bool m_ToolbarLinksAdded;
		/// <summary>
		/// True while notifications are in the shown state; flipped by
		/// ToggleNotificationVisibility.
		/// </summary>
		private bool m_ToggleState;
		/// <summary>
		/// Kinds that were pressed when last hidden and are pressed again on the next show; None
		/// means all three.
		/// </summary>
		private MessageFilter m_LastToggleFilter;

		#endregion
		#region Constructor

		public ToolbarButtonStateManager(bool designMode)
		{
			DesignMode = designMode;
		}

		#endregion

		#region IToolbarButtonStateManager

		/// <summary>
		/// Each setter refreshes every button, so the buttons must already exist.
		/// </summary>
		public int ErrorCount
		{
			get { return m_ErrorCount; }
			set
			{
				m_ErrorCount = value;
				UpdateButtons();
			}
		}

		public int WarningCount
		{
			get { return m_WarningCount; }
			set
			{
				m_WarningCount = value;
				UpdateButtons();
			}
		}

		public int InformationCount
		{
			get { return m_InformationCount; }
			set
			{
				m_InformationCount = value;
				UpdateButtons();
			}
		}

		#endregion

		#region Toolbar Buttons

		private void UpdateButtons()
		{
			// With errors 2 and the rest 0, all three count buttons show with captions "2", "0",
			// "0" and the success button is hidden.
			bool nothingVisible = ErrorCount == 0 && WarningCount == 0 && InformationCount == 0;
			ErrorButton.Visibility = nothingVisible ? BarItemVisibility.Never : BarItemVisibility.Always;
			WarningButton.Visibility = nothingVisible ? BarItemVisibility.Never : BarItemVisibility.Always;
			InformationButton.Visibility = nothingVisible ? BarItemVisibility.Never : BarItemVisibility.Always;
			SuccessButton.Visibility = nothingVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
			ErrorButton.Caption = ErrorCount.ToString();
			WarningButton.Caption = WarningCount.ToString();
			InformationButton.Caption = InformationCount.ToString();
		}

		private void AddButtonsToBarManager(MessageFilter initialFilter)
		{
			if (m_BarManager == null) return;
			m_LastToggleFilter = initialFilter;
			// Buttons start pressed for kinds not set in the filter, so with None all three start
			// down and the toggle starts shown.
			m_ToggleState = initialFilter == MessageFilter.None;
			ExpandingSeperator = AddExpandingSeperator();
			ErrorButton = AddToolbarButton(Resources.error, false, "0", "error", !initialFilter.IsSet(MessageFilter.Error));
			WarningButton = AddToolbarButton(Resources.warning, false, "0", "warning", !initialFilter.IsSet(MessageFilter.Warning));
			InformationButton = AddToolbarButton(Resources.information, false, "0", "information", !initialFilter.IsSet(MessageFilter.Information));
			// Success button starts visible with no caption and is never pressed by default.
			SuccessButton = AddToolbarButton(Resources.accept, true, string.Empty, "success", false);
		}

		private BarItem AddExpandingSeperator()
		{
			var barStaticItem = new BarStaticItem();
			m_BarManager.Items.Add(barStaticItem);
			barStaticItem.AutoSize = BarStaticItemSize.Spring;
			barStaticItem.Border = BorderStyles.Default;
			return barStaticItem;
		}

		#endregion

		#region Bar/BarManager Manipulation

		public void AddToolbarLinks(Bar targetBar, MessageFilter initialFilter)
		{
			if (targetBar == null || m_ToolbarLinksAdded) return;
			SetTargetBar(targetBar, initialFilter);
			m_TargetBar.AddItems(new BarItem[] { ExpandingSeperator, ErrorButton, WarningButton, InformationButton, SuccessButton });
			m_ToolbarLinksAdded = true;
		}

		private void SetTargetBar(Bar targetBar, MessageFilter initialFilter)
		{
			if (m_TargetBar != null)
			{
				RemoveToolbarLinks();
			}
			// A manager is adopted only when none is held yet and the bar has one; DesignMode
			// leaves the buttons uncreated.
			if (targetBar != null && m_BarManager == null && m_BarManager != targetBar.Manager)
			{
				SetBarManager(targetBar.Manager, initialFilter);
			}
			m_TargetBar = targetBar;
		}

		private void SetBarManager(BarManager barManager, MessageFilter initialFilter)
		{
			if (!DesignMode && m_BarManager != null)
			{
				RemoveButtonsFromBarManager();
			}
			m_BarManager = barManager;
			if (!DesignMode && m_BarManager != null)
			{
				AddButtonsToBarManager(initialFilter);
			}
		}

		private BarButtonItem AddToolbarButton(System.Drawing.Image icon, bool visisble, string caption, string tag, bool downByDefault)
		{
			var barButton = m_BarManager.Items.CreateButton(caption);
			barButton.Tag = tag;
			// Check style lets each click flip Down, which is what the event args report.
			barButton.Appearance.Font = new System.Drawing.Font(barButton.Font.Name, 7, System.Drawing.FontStyle.Regular);
			barButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			barButton.ButtonStyle = BarButtonStyle.Check;
			barButton.Alignment = BarItemLinkAlignment.Right;
			barButton.Down = downByDefault;
			barButton.Glyph = icon;
			barButton.ItemClick += ToobarButtonClicked;
			barButton.Visibility = visisble ? BarItemVisibility.Always : BarItemVisibility.Never;
			return barButton;
		}
		#endregion

		#region Removing Buttons

		private void RemoveButtonsFromBarManager()
		{
			ExpandingSeperator = RemoveToolbarButton(ExpandingSeperator);
			ErrorButton = RemoveToolbarButton(ErrorButton);
			WarningButton = RemoveToolbarButton(WarningButton);
			InformationButton = RemoveToolbarButton(InformationButton);
			SuccessButton = RemoveToolbarButton(SuccessButton);
		}

		private void RemoveToolbarLinks()
		{
			m_ToolbarLinksAdded = false;
			ExpandingSeperator = RemoveToolbarLink(ExpandingSeperator);
			ErrorButton = RemoveToolbarLink(ErrorButton);
			WarningButton = RemoveToolbarLink(WarningButton);
			InformationButton = RemoveToolbarLink(InformationButton);
			SuccessButton = RemoveToolbarLink(SuccessButton);
		}

		/// <summary>
		/// Removes the item from the manager and detaches the click handler; returning null lets
		/// callers clear the property in one assignment.
		/// </summary>
		private BarButtonItem RemoveToolbarButton(BarItem barButton)
		{
			foreach (var item in m_BarManager.Items.Cast<BarItem>().Where(b => b == barButton).ToArray())
			{
				m_BarManager.Items.Remove(item);
			}
			barButton.ItemClick -= ToobarButtonClicked;
			return null;
		}

		/// <summary>
		/// Removes only the bar links; the items stay in the manager.
		/// </summary>
		private BarButtonItem RemoveToolbarLink(BarItem barButton)
		{
			foreach (var item in m_TargetBar.ItemLinks.Cast<BarItemLink>().Where(b => b.Item == barButton).ToArray())
			{
				m_TargetBar.ItemLinks.Remove(item);
			}
			return null;
		}
		#endregion

		#region Button Event Handlers

		public void ToggleNotificationVisibility()
		{
			m_ToggleState = !m_ToggleState;
			SetToggleState();
		}

		private void SetToggleState()
		{
			if (m_ToggleState)
			{
				// Presses each remembered kind still up, or all three when the filter is None;
				// each PerformClick raises ButtonStateChanged separately.
				if (m_LastToggleFilter == MessageFilter.None || m_LastToggleFilter.IsSet(MessageFilter.Error))
				{
					if (!ErrorButton.Down)
					{
						ErrorButton.PerformClick();
					}
				}
				if (m_LastToggleFilter == MessageFilter.None || m_LastToggleFilter.IsSet(MessageFilter.Warning))
				{
					if (!WarningButton.Down)
					{
						WarningButton.PerformClick();
					}
				}
				if ((m_LastToggleFilter == MessageFilter.None || m_LastToggleFilter.IsSet(MessageFilter.Information)))
				{
					if (!InformationButton.Down)
					{
						InformationButton.PerformClick();
					}
				}
			}
			else
			{
				// Records the pressed set before releasing it: error and warning down gives
				// Error|Warning, restored on the next show.
				UpdateLastToggleState();
				if (ErrorButton.Down)
				{
					ErrorButton.PerformClick();
				}
				if (WarningButton.Down)
				{
					WarningButton.PerformClick();
				}
				if (InformationButton.Down)
				{
					InformationButton.PerformClick();
				}
			}
		}

		private void ToobarButtonClicked(object sender, ItemClickEventArgs e)
		{
			OnButtonStateChanged();
		}

		private void UpdateLastToggleState()
		{
			// Starting from None means an all-released set is stored as None, which the show
			// branch treats as all three.
			m_LastToggleFilter = MessageFilter.None;
			if (InformationButton.Down)
			{
				m_LastToggleFilter |= MessageFilter.Information;
			}
			if (WarningButton.Down)
			{
				m_LastToggleFilter |= MessageFilter.Warning;
			}
			if (ErrorButton.Down)
			{
				m_LastToggleFilter |= MessageFilter.Error;
			}
		}

		protected virtual void OnButtonStateChanged()
		{
			if (ButtonStateChanged != null)
			{
				ButtonStateChanged(
				   this, new ButtonStateChangedEventArgs
				         {
				         	ShowErrors = ErrorButton.Down,
				         	ShowWarnings = WarningButton.Down,
				         	ShowInformation = InformationButton.Down
				         });
			}
		}
		#endregion
	}
}
