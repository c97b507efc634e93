/*
 * Code-behind for an air waybill view that makes a new AirWaybillViewModel its DataContext and
 * listens to that view model's header for two property changes. A change of waybill type swaps
 * styles between the FWB status label and three other header labels. A ShowFwb request scrolls the
 * matching editor into view and then briefly pumps messages. Focus and mouse events from the
 * markup are forwarded to one ToolTipTracker, and a menu click runs the view model's lookup
 * command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    /// <summary>
    /// Interaction logic for AirWaybillView.xaml
    /// </summary>
    public partial class AirWaybillView : IAirwayBillMvvmView
    {
        #region Tool tip tracking

        /// <summary>
        /// One tracker serves all four forwarding handlers below, so tooltip focus and hover state
        /// is kept in one place.
        /// </summary>
        private readonly ToolTipTracker m_ToolTipTracker;

        /// <summary>
        /// The override is registered on DependencyObject, so it applies to every element in the
        /// process. A static constructor runs it once per app domain, which matters because
        /// overriding metadata twice for the same type throws.
        /// </summary>
        static AirWaybillView()
        {
            // Tooltip displays while mouse is hovering over :)
            ToolTipService.ShowDurationProperty.OverrideMetadata(
                typeof(DependencyObject),
                new FrameworkPropertyMetadata(Int32.MaxValue));
        } 
        #endregion

        /// <summary>
        /// ViewModel
        /// </summary>
        private readonly AirWaybillViewModel m_ViewModel = new AirWaybillViewModel();

        /// <summary>
        /// Returns the same instance that is set as DataContext, so code and bindings work on one
        /// view model.
        /// </summary>
        public AirWaybillViewModel ViewModel { get { return m_ViewModel; } }
        public AirWaybillView()
        {
            // Created before InitializeComponent so it already exists when the handlers wired in
            // markup forward to it.
            m_ToolTipTracker = new ToolTipTracker();

            InitializeComponent();
            DataContext = m_ViewModel;

            // Only later changes are handled; the label styles are not applied from the initial
            // AirWaybillType here.
            m_ViewModel.AwbHeader.PropertyChanged += OnAwbHeaderPropertyChanged;
        }

        /// <summary>
        /// The two checks are independent comparisons against member names taken from lambdas, so
        /// one event runs at most one branch.
        /// </summary>
        private void OnAwbHeaderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // React to Air way bill type changes
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<AwbHeaderModel>(x => x.AirWaybillType))
            {
                SetAirWaybillType();
            }

            // Programatical request to show FWB data
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<AwbHeaderModel>(x => x.ShowFwb))
            {
                ScrollControlIntoView(m_ViewModel.AwbHeader.ShowFwb);
            } 
        }

        private void SetAirWaybillType()
        {
            // Import gives FwbStatusLabel the status style and MawpLabel, MawnLabel and
            // AirportLabel the number style; every other type reverses the pair.
            if (m_ViewModel.AwbHeader.AirWaybillType == AirWaybillType.Import)
            {
                FwbStatusLabel.Style = (Style)Resources["AwbStatusStyle"];
                MawpLabel.Style = (Style)Resources["AwbNumberStyle"];
                MawnLabel.Style = (Style)Resources["AwbNumberStyle"];
                AirportLabel.Style = (Style)Resources["AwbNumberStyle"];
            }
            else
            {
                FwbStatusLabel.Style = (Style)Resources["AwbNumberStyle"];
                MawpLabel.Style = (Style)Resources["AwbStatusStyle"];
                MawnLabel.Style = (Style)Resources["AwbStatusStyle"];
                AirportLabel.Style = (Style)Resources["AwbStatusStyle"];
            }
        }

        #region Tool tip

        // Tooltips... support focus tracking events and mouse over 
        // main container need to be tabbable for this to work
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Each of these four handlers only passes sender and event args on to the shared
            // tracker.
            m_ToolTipTracker.OnGotFocus(sender, e);
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            m_ToolTipTracker.OnLostFocus(sender, e);
        }

        private void OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            m_ToolTipTracker.OnMouseEnter(sender, e);
        }

        private void OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            m_ToolTipTracker.OnMouseLeave(sender, e);
        } 

        #endregion

        #region Fwb placeholder navigation


        private void ScrollControlIntoView(FwbDataPlaceHolder controlType)
        {
            // Unknown does nothing, while a value outside the listed members throws
            // ArgumentOutOfRangeException.
            switch (controlType)
            {
                case FwbDataPlaceHolder.Shipper:
                    TxtShipper.BringIntoView();
                    break;
                case FwbDataPlaceHolder.Consignee:
                    TxtConsignee.BringIntoView();
                    break;
                case FwbDataPlaceHolder.AccountingInformation:
                    TxtAccountingInformation.BringIntoView();
                    break;
                case FwbDataPlaceHolder.HandlingInformation:
                    SpecialHandlingRow.BringIntoView();
                    break;
                case FwbDataPlaceHolder.RatingDetail:
                    RatingsFreetext.BringIntoView();
                    break;
                case FwbDataPlaceHolder.IssuingCarrierAgentDetail:
                    TxtIssuingCarrier.BringIntoView();
                    break;
                case FwbDataPlaceHolder.Unknown:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("controlType");
            }

            // Pump messages for a short while so the scroll takes effect
            long endtime = System.DateTime.Now.AddMilliseconds(250).Ticks;
            // A tick is 100 ns, so the end lies 2,500,000 ticks ahead. The loop busy-waits on the
            // UI thread and hands pending window messages to DoEvents on each pass.
            while (System.DateTime.Now.Ticks <= endtime)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Menu item clicked
        /// </summary>
        private void MenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            // The clicked item itself is passed as the command parameter.
            ViewModel.Commands.LookupAirWayBillTextByNameCommand.Execute(sender);
        }
        #endregion
    }
}
