using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Controls.Wpf.Lookup;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    /// <summary>
    /// Interaction logic for IssuingCarrierFwbData.xaml
    /// </summary>
    public partial class IssuingCarrierFwbData
    {
        #region External Dependency Properties

        public static readonly DependencyProperty ControlIdentifierProperty =
            DependencyProperty.Register("ControlIdentifier", typeof(string), typeof(IssuingCarrierFwbData),
                                        new UIPropertyMetadata(null));

        #endregion

        #region External Properties 


        public ICommand RealCollapseParentCommand { get; set; }
        public ICommand RealTogglePopUpCollapsedCommand { get; set; }
        /// <summary>
        /// A string value that can be used to identify the FwbDataIssuingCarrierEditorHost 
        /// control amongst any similar controls (on the same form) that might need to be 
        /// distinguished from one another. Since it is just a string value, any value
        /// may be used for this purpose.
        /// </summary>
        public string ControlIdentifier
        {
            get { return (string)GetValue(ControlIdentifierProperty); }
            set { SetValue(ControlIdentifierProperty, value); }
        }

        /// <summary>
        /// A string value that can be used to specify the caption of the FwbDataIssuingCarrierEditorHost 
        /// control.
        /// </summary>
        public string PopupCaption
        {
            get { return (string)GetValue(PopupCaptionProperty); }
            set { SetValue(PopupCaptionProperty, value); }
        }

        public static readonly DependencyProperty PopupCaptionProperty =
            DependencyProperty.Register("PopupCaption", typeof(string), typeof(IssuingCarrierFwbData),
                                        new UIPropertyMetadata(null));
        #endregion
        #region Constructor 

        public IssuingCarrierFwbData()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Executes commands defined when this user control has been used as part of FwbDataIssuingCarrierEditorHost.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Routed event arguments.</param>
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

        #endregion

        private void FwbDataPopupHost_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var fwbDataIssuingCarrier = new WindowAdapter(this);
            if (!fwbDataIssuingCarrier.IsActive)
            {
                fwbDataIssuingCarrier.Activate();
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
