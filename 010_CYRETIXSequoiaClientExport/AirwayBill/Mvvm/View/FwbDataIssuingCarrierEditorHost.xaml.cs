/*
 * Code-behind for a control whose template supplies a toggle button and a popup that stay in step:
 * the button opens and closes the popup, and a popup closing unchecks the button. Once the
 * template is applied, it listens to the parent window's moves and deactivation and to scrolling
 * of the nearest ancestor ScrollViewer. Scrolling or deactivation closes the popup, while a real
 * window move or resize nudges its offset so it repositions. The last window position and size are
 * cached to tell real changes apart. The dependency properties only hold values, with no change
 * callbacks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Controls.Wpf.Lookup;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    /// <summary>
    /// Interaction logic for FwbDataIssuingCarrierEditorHost.xaml
    /// </summary>
    public partial class FwbDataIssuingCarrierEditorHost
    {
        #region Members

        /// <summary>
        /// Set in OnApplyTemplate; the click and closed handlers use them without null checks, so
        /// they rely on the template having been applied.
        /// </summary>
        private ToggleButton m_Button;
        private Popup m_Popup;

        /// <summary>
        /// Last seen window Left/Top and Width/Height, compared and updated only by
        /// HasParentWindowPositionChanged; both start at zero.
        /// </summary>
        private Point m_CurrentWindowPosition;
        private Size m_CurrentWindowSize;
        /// <summary>
        /// Cached after the first successful lookup and never reset.
        /// </summary>
        private ScrollViewer m_ParentScrollViewer;

        /// <summary>
        /// Defaults to true, unlike the other boolean properties here, which default to false.
        /// </summary>
        public static readonly DependencyProperty FwbButtonVisibleProperty =
                DependencyProperty.Register("FwbButtonVisible", typeof(bool), typeof(FwbDataIssuingCarrierEditorHost),
                    new UIPropertyMetadata(true));

        public static readonly DependencyProperty ControlIdentifierProperty =
            DependencyProperty.Register("ControlIdentifier", typeof(string), typeof(FwbDataIssuingCarrierEditorHost),
                                        new UIPropertyMetadata(null));

        public static readonly DependencyProperty ToggleButtonValueProperty =
            DependencyProperty.Register("ToggleButtonValue", typeof(bool), typeof(FwbDataIssuingCarrierEditorHost),
                                        new UIPropertyMetadata(false));

        public static readonly DependencyProperty HasInitialFocusProperty =
            DependencyProperty.Register("HasInitialFocus", typeof(bool), typeof(FwbDataIssuingCarrierEditorHost),
                                        new UIPropertyMetadata(false));

        // Using a DependencyProperty as the backing store for TooltipTitle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TooltipTitleProperty =
            DependencyProperty.Register("TooltipTitle", typeof(string), typeof(FwbDataIssuingCarrierEditorHost),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty RegularExpressionMaskProperty =
            DependencyProperty.Register("RegularExpressionMask", typeof(string), typeof(FwbDataIssuingCarrierEditorHost),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty CharacterCasingProperty =
            DependencyProperty.Register("CharacterCasing", typeof(CharacterCasing), typeof(FwbDataIssuingCarrierEditorHost),
                new UIPropertyMetadata(CharacterCasing.Normal));

        public static readonly DependencyProperty ShowLookupButtonProperty =
            DependencyProperty.Register("ShowLookupButton", typeof(bool), typeof(FwbDataIssuingCarrierEditorHost),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty ShowClearButtonProperty =
            DependencyProperty.Register("ShowClearButton", typeof(bool), typeof(FwbDataIssuingCarrierEditorHost),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty EditBoxTextProperty =
            DependencyProperty.Register("EditBoxText", typeof(string), typeof(FwbDataIssuingCarrierEditorHost),
                new PropertyMetadata(null));

        public static readonly DependencyProperty PopupCaptionProperty =
            DependencyProperty.Register("PopupCaption", typeof(string), typeof(FwbDataIssuingCarrierEditorHost),
                new UIPropertyMetadata(null));

        #endregion

        #region Public Propeties

        public bool FwbButtonVisible
        {
            get { return (bool)GetValue(FwbButtonVisibleProperty); }
            set { SetValue(FwbButtonVisibleProperty, value); }
        }

        public string ControlIdentifier
        {
            get { return (string)GetValue(ControlIdentifierProperty); }
            set { SetValue(ControlIdentifierProperty, value); }
        }

        public bool ToggleButtonValue
        {
            get { return (bool)GetValue(ToggleButtonValueProperty); }
            set { SetValue(ToggleButtonValueProperty, value); }
        }

        public bool HasInitialFocus
        {
            get { return (bool)GetValue(HasInitialFocusProperty); }
            set { SetValue(HasInitialFocusProperty, value); }
        }

        public string TooltipTitle
        {
            get { return (string)GetValue(TooltipTitleProperty); }
            set { SetValue(TooltipTitleProperty, value); }
        }

        public string RegularExpressionMask
        {
            get { return (string)GetValue(RegularExpressionMaskProperty); }
            set { SetValue(RegularExpressionMaskProperty, value); }
        }

        public CharacterCasing CharacterCasing
        {
            get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
            set { SetValue(CharacterCasingProperty, value); }
        }

        public bool ShowLookupButton
        {
            get { return (bool)GetValue(ShowLookupButtonProperty); }
            set { SetValue(ShowLookupButtonProperty, value); }
        }

        public bool ShowClearButton
        {
            get { return (bool)GetValue(ShowClearButtonProperty); }
            set { SetValue(ShowClearButtonProperty, value); }
        }

        public string EditBoxText
        {
            get { return (string)GetValue(EditBoxTextProperty); }
            set { SetValue(EditBoxTextProperty, value); }
        }

        public string PopupCaption
        {
            get { return (string)GetValue(PopupCaptionProperty); }
            set { SetValue(PopupCaptionProperty, value); }
        }

        /// <summary>
        /// Each read creates a new WindowAdapter around this control, so callers get a fresh
        /// instance every time.
        /// </summary>
        public WindowAdapter ParentWindow
        {
            get { return new WindowAdapter(this); }
        }

        public ScrollViewer ParentScrollViewer
        {
            get
            {
                try
                {
                    // The search runs only while nothing is cached, so a found viewer is kept for
                    // the control's lifetime.
                    if (m_ParentScrollViewer == null)
                    {
                        var item = VisualTreeHelper.GetParent(this);

                        if (item != null)
                        {
                            // If no ScrollViewer lies above the control, the walk reaches the top
                            // of the tree, where GetParent(null) throws; the catch swallows it and
                            // the property returns null.
                            while (!(item is System.Windows.Controls.ScrollViewer))
                            {
                                item = VisualTreeHelper.GetParent(item);
                            }

                            m_ParentScrollViewer = item as ScrollViewer;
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

        #region Constructor

        public FwbDataIssuingCarrierEditorHost()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain parts named button and popup of these types, because the
            // two subscriptions below dereference them directly.
            m_Button = GetTemplateChild("button") as ToggleButton;
            m_Popup = GetTemplateChild("popup") as Popup;

            m_Button.Click += OnButtonClick;
            m_Popup.Closed += OnPopupClosed;
            // Seeds the cached position and size so the first LocationChanged compares against the
            // real starting values; the result is ignored here.
            HasParentWindowPositionChanged();

            var window = ParentWindow;
            if (window != null)
            {
                // LocationChanged goes to OnLayoutUpdated, which acts only when position or size
                // differs from the cache.
                window.LocationChanged += OnLayoutUpdated;
                window.Deactivated += OnParentWindowDeactivated;
            }

            if (ParentScrollViewer != null)
            {
                // The getter is read twice, but the second read returns the cached viewer.
                ParentScrollViewer.ScrollChanged += OnScroll;
            }
        }

        private void OnParentWindowDeactivated(object sender, EventArgs e)
        {
            if (m_Popup != null)
            {
                // Closes the popup so it does not stay open over other windows; OnPopupClosed then
                // unchecks the button.
                m_Popup.IsOpen = false;
            }
        }

        #endregion

        #region Non Public Methods

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            // Click arrives after the ToggleButton has flipped IsChecked: open and unchecked
            // closes, closed and checked opens. Any other combination means the popup already
            // matches the button, so nothing changes.
            if (m_Popup.IsOpen && m_Button.IsChecked == false)
            {
                m_Popup.IsOpen = false;
            }
            else if (m_Popup.IsOpen == false && m_Button.IsChecked == true)
            {
                m_Popup.IsOpen = true;
            }

        }

        private void OnPopupClosed(object sender, EventArgs e)
        {
            // Keeps the button in step when the popup closes by other routes, such as scrolling or
            // window deactivation.
            m_Button.IsChecked = false;
        }

        private void OnCollapseParentCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            m_Popup.IsOpen = false;
        }

        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            // Returns early for LocationChanged events that leave both position and size
            // unchanged.
            if (!HasParentWindowPositionChanged())
            {
                return;
            }

            if (m_Popup != null)
            {
                // Moving the offset by one and back leaves its value unchanged but makes the popup
                // recompute its placement next to the moved control.
                m_Popup.HorizontalOffset += 1;
                m_Popup.HorizontalOffset -= 1;
            }
        }

        private void OnScroll(object sender, ScrollChangedEventArgs e)
        {
            if (m_Popup != null && m_Popup.IsOpen)
            {
                // Any real scroll closes the popup. A ScrollChanged with zero offset change, such
                // as an extent or viewport change, only triggers the repositioning nudge.
                if (e.HorizontalChange != 0 || e.VerticalChange != 0)
                {
                    m_Popup.IsOpen = false;
                }
                else
                {
                    m_Popup.HorizontalOffset += 1;
                    m_Popup.HorizontalOffset -= 1;
                }
            }
        }

        /// <summary>
        /// Returns true and updates the cache when position or size differs. For example, a window
        /// moved from (100,50) to (120,50) gives true, and an immediate second call gives false.
        /// </summary>
        private bool HasParentWindowPositionChanged()
        {
            var window = ParentWindow;
            if (window == null)
            {
                // A missing window counts as unchanged, so callers skip repositioning.
                return false;
            }

            var currentWindowPosition = new Point(window.Left, window.Top);
            var currentWindowSize = new Size(window.Width, window.Height);

            if (m_CurrentWindowPosition == currentWindowPosition && m_CurrentWindowSize == currentWindowSize)
            {
                return false;
            }

            m_CurrentWindowPosition = currentWindowPosition;
            m_CurrentWindowSize = currentWindowSize;
            return true;
        }

        #endregion
    }
}
