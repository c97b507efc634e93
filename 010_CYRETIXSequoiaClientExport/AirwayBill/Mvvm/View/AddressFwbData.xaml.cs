using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    public partial class AddressFwbData
    {
        #region Dependency Properties

        public static readonly DependencyProperty ControlIdentifierProperty =
            DependencyProperty.Register(
            "ControlIdentifier", typeof(string), typeof(AddressFwbData),
                new UIPropertyMetadata(null)
                );

        public static readonly DependencyProperty PopupCaptionProperty =
            DependencyProperty.Register(
            "PopupCaption", typeof(string), typeof(AddressFwbData),
                new UIPropertyMetadata(null)
            );

        #endregion

        #region Real Commands

        public ICommand RealCollapseParentCommand { get; set; }

        public ICommand RealTogglePopUpCollapsedCommand { get; set; }

        #endregion

        #region Public Properties

        public string ControlIdentifier
        {
            get { return (string)GetValue(ControlIdentifierProperty); }
            set { SetValue(ControlIdentifierProperty, value); }
        }

        public string PopupCaption
        {
            get { return (string)GetValue(PopupCaptionProperty); }
            set { SetValue(PopupCaptionProperty, value); }
        }

        #endregion

        public AddressFwbData()
        {
            InitializeComponent();

            ContactsCombo.GotFocus += OnContactsComboGotFocus;
        }

        private void OnContactsComboGotFocus(object sender, RoutedEventArgs e)
        {
            ContactsCombo.TextBox.CharacterCasing = CharacterCasing.Upper;
        }

        private void OnCollapseParentCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            if (RealCollapseParentCommand != null)
            {
                RealCollapseParentCommand.Execute(e.Parameter);
            }
        }

        private void OnTogglePopUpCollapsedCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            if (RealTogglePopUpCollapsedCommand != null)
            {
                RealTogglePopUpCollapsedCommand.Execute(e.Parameter);
            }
        }

        /// <summary>
        /// Handles the PreviewMouseDown event of the FwbDataPopupHost control.
        /// Because we are interacting with a window owned by one process (the process calling this assembly) 
        /// from a another process (which is where the PopUp data is presented to the user), we have to hack around things a little bit.
        /// In this case specifically, we need to make sure that the containing PopUp window gets activated always when the user
        /// clicks on any part of the parent PopUp window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void FwbDataPopupHost_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var windowWrapper = new WindowAdapter(this);

            if (!windowWrapper.IsActive)
            {
                windowWrapper.Activate();
            }
        }

        private void FwbDataPopupHost_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                if (RealCollapseParentCommand != null)
                {
                    RealCollapseParentCommand.Execute(null);                    
                }
            }
        }
    }
}
