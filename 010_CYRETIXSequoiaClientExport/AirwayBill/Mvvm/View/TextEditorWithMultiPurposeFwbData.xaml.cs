/*
 * A templated editor control pairs a toggle button with a popup that shows FWB data, and exposes
 * dependency properties for the markup to bind. OnApplyTemplate fetches the button and popup from
 * the template and keeps the popup's open state in step with the toggle. It also watches the
 * parent window's position and size and the nearest ancestor ScrollViewer. A window move nudges
 * the popup so it repositions, and a real scroll closes an open popup. Two command handlers close
 * the popup or shrink it to a fixed height and restore the height it had before.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    public partial class TextEditorWithMultiPurposeFwbData
    {
        #region Dependancy properties

        /// <summary>
        /// None of these dependency properties registers a change callback, so this class does not
        /// react itself when their values change; they only store values with defaults.
        /// </summary>
        public static readonly DependencyProperty CharacterCasingProperty =
            DependencyProperty.Register("CharacterCasing", typeof(CharacterCasing), typeof(TextEditorWithMultiPurposeFwbData), new UIPropertyMetadata(CharacterCasing.Normal));

        public CharacterCasing CharacterCasing
        {
            get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
            set { SetValue(CharacterCasingProperty, value); }
        }

        public static readonly DependencyProperty FwbButtonVisibleProperty =
            DependencyProperty.Register("FwbButtonVisible", typeof(Boolean), typeof(TextEditorWithMultiPurposeFwbData), new UIPropertyMetadata(true));

        public bool FwbButtonVisible
        {
            get { return (bool)GetValue(FwbButtonVisibleProperty); }
            set { SetValue(FwbButtonVisibleProperty, value); }
        }


        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty =
            DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextEditorWithMultiPurposeFwbData), new UIPropertyMetadata(ScrollBarVisibility.Auto));

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }


        /// <summary>
        /// Nullable with a null default, so an unset value stays distinct from any number.
        /// </summary>
        public static readonly DependencyProperty MaxLinesProperty =
            DependencyProperty.Register("MaxLines", typeof (Int32?), typeof (TextEditorWithMultiPurposeFwbData), new UIPropertyMetadata(null));

        public Int32? MaxLines
        {
            get { return (Int32?) GetValue(MaxLinesProperty); }
            set { SetValue(MaxLinesProperty, value); }
        }
        

        public static readonly DependencyProperty TooltipTitleProperty =
            DependencyProperty.Register("TooltipTitle", typeof(string), typeof(TextEditorWithMultiPurposeFwbData), new UIPropertyMetadata(null));

        public string TooltipTitle
        {
            get { return (string)GetValue(TooltipTitleProperty); }
            set { SetValue(TooltipTitleProperty, value); }
        }
        public static readonly DependencyProperty ToggleButtonValueProperty =
            DependencyProperty.Register("ToggleButtonValue", typeof(bool), typeof(TextEditorWithMultiPurposeFwbData),  new UIPropertyMetadata(false));

        public bool ToggleButtonValue
        {
            get { return (bool)GetValue(ToggleButtonValueProperty); }
            set { SetValue(ToggleButtonValueProperty, value); }
        }

        /// <summary>
        /// The command <see cref="ICommand"/> that will execute when lookup called.
        /// </summary>
        public static readonly DependencyProperty LookupAccountCommandProperty =
            DependencyProperty.Register("LookupAccountCommand",
                                       typeof(ICommand),
                                       typeof(TextEditorWithMultiPurposeFwbData),
                                       new UIPropertyMetadata(null));

        public ICommand LookupAccountCommand
        {
            get { return (ICommand)GetValue(LookupAccountCommandProperty); }
            set { SetValue(LookupAccountCommandProperty, value); }
        }

        public static readonly DependencyProperty LookupCountryCommandProperty =
          DependencyProperty.Register("LookupCountryCommand",
                                     typeof(ICommand),
                                     typeof(TextEditorWithMultiPurposeFwbData),
                                     new UIPropertyMetadata(null));

        public ICommand LookupCountryCommand
        {
            get { return (ICommand)GetValue(LookupCountryCommandProperty); }
            set { SetValue(LookupCountryCommandProperty, value); }
        }


        public static readonly DependencyProperty EditBoxTextProperty =
            DependencyProperty.Register("EditBoxText",
                                        typeof(string),
                                        typeof(TextEditorWithMultiPurposeFwbData),
                                        new PropertyMetadata(null));
        public string EditBoxText
        {
            get { return (string)GetValue(EditBoxTextProperty); }
            set { SetValue(EditBoxTextProperty, value); }
        }

        public static readonly DependencyProperty TextBoxContextMenuProperty =
            DependencyProperty.Register("TextBoxContextMenu",
                                        typeof(ContextMenu),
                                        typeof(TextEditorWithMultiPurposeFwbData), new PropertyMetadata(null));

        public ContextMenu TextBoxContextMenu
        {
            get { return GetValue(TextBoxContextMenuProperty) as ContextMenu; }
            set { SetValue(TextBoxContextMenuProperty, value); }
        }
        #endregion

        #region Window and scrollviewer, location and dimensions state properties

        /// <summary>
        /// Each read builds a new WindowAdapter around this control, so separate reads return
        /// separate adapter objects.
        /// </summary>
        public WindowAdapter ParentWindow
        {
            get
            {
                return new WindowAdapter(this);
            }
        }

        /// <summary>
        /// Walks up the visual tree to the nearest ScrollViewer ancestor on first use and caches
        /// it. With no visual parent, or if any exception occurs during the walk, null is returned
        /// and nothing is cached, so the next read walks again.
        /// </summary>
        public ScrollViewer ParentScrollViewer
        {
            get
            {
                try
                {
                    if (m_ParentScrollViewer == null)
                    {
                        DependencyObject parent = VisualTreeHelper.GetParent(this);
                        if (parent != null)
                        {
                            while (!(parent is ScrollViewer))
                            {
                                parent = VisualTreeHelper.GetParent(parent);
                            }
                            m_ParentScrollViewer = parent as ScrollViewer;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return m_ParentScrollViewer;
            }
        }

        #endregion

        #region Private fields

        private ToggleButton m_Button;
        private Popup m_Popup;
        /// <summary>
        /// Last seen parent window position and size, kept as the baseline for
        /// HasParentWindowPositionChanged.
        /// </summary>
        private Point m_CurrentWindowPosition;
        private Size m_CurrentWindowSize;
        /// <summary>
        /// -1 marks that the popup's original height has not been captured yet.
        /// </summary>
        private double m_PopupHeight = -1;
        private ScrollViewer m_ParentScrollViewer;

        #endregion

        public TextEditorWithMultiPurposeFwbData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The template must contain parts named "button" and "popup". A missing part leaves its
        /// field null, and the event subscriptions that follow then throw NullReferenceException.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Get component parts from template to configure after
            m_Button = GetTemplateChild("button") as ToggleButton;
            m_Popup = GetTemplateChild("popup") as Popup;

            m_Button.Click += OnButtonClick;
            m_Popup.Closed += OnPopupClosed;

            // For scroll and move events, we need to examine the dimensions
            // of a parent window self enclosing parent scroll viewer
            // see -> OnLayoutUpdated and OnScroll
            HasParentWindowPositionChanged();
            // The call above stores the window's current position and size as the baseline, so the
            // first LocationChanged counts only a real move or resize.
            var parentWindow = ParentWindow;
            if (parentWindow != null)
            {
                parentWindow.LocationChanged += OnLayoutUpdated;
            }
            if (ParentScrollViewer != null)
            {
                ParentScrollViewer.ScrollChanged += OnScroll;
            }
        }
        /// <summary>
        /// Keeps the popup in step with the toggle. It opens only when closed and now checked, and
        /// closes only when open and now unchecked; other combinations leave it as it is.
        /// </summary>
        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            if (m_Popup.IsOpen && m_Button.IsChecked == false)
            {
                m_Popup.IsOpen = false;
            }
            else if (!m_Popup.IsOpen && m_Button.IsChecked == true)
            {
                m_Popup.IsOpen = true;
            }
        }

        /// <summary>
        /// However the popup is closed, the toggle is unchecked so that the next click opens it
        /// again.
        /// </summary>
        private void OnPopupClosed(object sender, EventArgs e)
        {
            m_Button.IsChecked = false;
        }

        /// <summary>
        /// Closing the popup raises Closed, whose handler then unchecks the button.
        /// </summary>
        private void OnCollapseParentCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Collapse parent
            m_Popup.IsOpen = false;
        }

        /// <summary>
        /// e.Parameter must be a boxed bool, or the cast throws. Example: with a popup 300 tall,
        /// the first call captures 300, true sets 62 and false restores 300. The height is captured
        /// only once, so later height changes are not remembered.
        /// </summary>
        private void OnTogglePopUpCollapsedCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            if (m_PopupHeight == -1)
            {
                m_PopupHeight = m_Popup.Height;
            }

            if ((bool)e.Parameter)
            {
                m_Popup.Height = 62;
            }
            else
            {
                m_Popup.Height = m_PopupHeight;
            }
        }

        /// <summary>
        /// Wired to the window's LocationChanged; returns early unless the position or size differs
        /// from the stored values.
        /// </summary>
        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            if (!HasParentWindowPositionChanged())
            {
                return;
            }

            // Update popup positioning, by forcing overlay to redraw
            if (m_Popup != null)
            {
                // Raising the offset and restoring it makes the popup recompute its placement
                // against the moved target, with no net change in offset.
                m_Popup.HorizontalOffset += 1;
                m_Popup.HorizontalOffset -= 1;
            }
        }

        /// <summary>
        /// A closed popup is ignored. An open one closes when the content actually scrolled, and is
        /// only repositioned when the ScrollChanged carries zero offset change, as when the extent
        /// or viewport resizes.
        /// </summary>
        private void OnScroll(object sender, ScrollChangedEventArgs e)
        {
            if (m_Popup == null)
            {
                return;
            }

            // Close popup if open on scroll
            if (m_Popup.IsOpen)
            {
                if (e.HorizontalChange != 0 ||
                    e.VerticalChange != 0)
                {
                    m_Popup.IsOpen = false;
                }
                else
                {
                    // Update popup positioning, by forcing overlay to redraw
                    m_Popup.HorizontalOffset += 1;
                    m_Popup.HorizontalOffset -= 1;
                }
            }
        }
        
        /// <summary>
        /// Check the parent window for movement / re-size
        /// </summary>
        /// <returns>True =  Position has changed</returns>
        private Boolean HasParentWindowPositionChanged()
        {
            var parentWindow = ParentWindow;
            if (parentWindow == null)
            {
                return false;
            }
            // To detect when Form has moved / re-sized as all events are absent from Windows.Forms.Form to detect this.
            // Subscribe to the LayoutUpdated of the parent host FormsHost (wpf frame) and monitor the Form parameters
            var pos = new Point(parentWindow.Left, parentWindow.Top);
            var size = new Size(parentWindow.Width, parentWindow.Height);
            // Example: a window moved from (100, 50) to (120, 50) with the same size gives a
            // different Point, so the new values are stored and true is returned. A second call
            // without further movement returns false.
            if (m_CurrentWindowPosition == pos &&
                m_CurrentWindowSize == size)
            {
                return false;
            }
            m_CurrentWindowPosition = pos;
            m_CurrentWindowSize = size;
            return true;
        }

        /// <summary>
        /// Puts keyboard focus on the popup's content when it opens; sender must be a Popup, or the
        /// Child access throws.
        /// </summary>
        private void Popup_OnOpened(object sender, EventArgs e)
        {
            FocusManager.SetFocusedElement(sender as Popup, (sender as Popup).Child);
        }
    }
}
