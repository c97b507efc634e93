/*
 * Builds the validation tooltip for the element passed as values[1], and returns null if anything
 * throws. For lookup controls it first climbs to the hosting control so the tooltip is attached
 * there. It reuses the host's ToolTip, or creates one whose content is a TooltipError, and refills
 * it with the header and current validation messages. The tooltip opens only when errors exist and
 * is removed when there is neither an error nor a header.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using CYRETIX.Sequoia.Controls.Wpf;
using CYRETIX.Sequoia.Controls.Wpf.Lookup;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    [ValueConversion(typeof(string), typeof(ToolTip))]
    public class ErrorToolTipConverter : MultiConverterBase
    {
        /// <summary>
        /// Converts the specified values.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The header is read from the original element, even when the tooltip is later
            // attached to a lookup host.
            var headerToolTip = ToolTipCustomProperties.GetToolTipHeader(values[1] as UIElement);
            try
            {
                var frameworkElement = (FrameworkElement)values[1];

                // The FwbData popup host test runs first, so an element flagged both ways resolves
                // to FwbDataAddressLookupTextEditorHost.
                if (LookupCustomProperties.GetIsLookupTextEditorWithFwbDataPopupHostControl(frameworkElement))
                {
                    frameworkElement = GetLookupHost<FwbDataAddressLookupTextEditorHost>(frameworkElement);
                }
                else if (LookupCustomProperties.GetIsLookupControl(frameworkElement))
                {
                    frameworkElement = GetLookupHost<LookupTextBox>(frameworkElement);
                }

                // Null means no ancestor of the required type was found, so no tooltip is
                // produced.
                if (frameworkElement == null)
                {
                    return null;
                }

                var tt = frameworkElement.ToolTip as ToolTip;
                if (tt == null)
                {
                    // Stored on the element so later conversions reuse the same ToolTip and its
                    // TooltipError.
                    frameworkElement.ToolTip = (tt = MakeToolTip(frameworkElement));
                }

                var validationErrors = Validation.GetErrors(frameworkElement);

                // The content must be the TooltipError set by MakeToolTip; any other content
                // throws and ends in the catch, returning null.
                var tooltipError = (TooltipError)tt.Content;
                tooltipError.Description = headerToolTip;
                // Cleared first so the tooltip shows only the current errors rather than
                // accumulating them.
                tooltipError.Messages.Clear();
                if (validationErrors != null)
                {
                    foreach (var validationError in validationErrors)
                    {
                        tooltipError.AddMessage(validationError.ErrorContent.ToString());
                    }
                }

                if (!validationErrors.Any() && string.IsNullOrEmpty(headerToolTip))
                {
                    tt.Content = null;
                    frameworkElement.ToolTip = null;
                    return null;
                }
                // For example, header "Weight" with no errors keeps the tooltip but closed; one
                // error opens it.
                tt.IsOpen = validationErrors.Any();
                return tt;
            }
            catch (Exception)
            {
                // nothing to be done here 
            }

            return null;
        }

        private FrameworkElement GetLookupHost<T>(FrameworkElement frameworkElement)
        {
            // Only ancestors are tested, never the starting element, and the match is by exact
            // type, so subclasses of T are skipped.
            var parent = VisualTreeHelper.GetParent(frameworkElement);

            while (parent != null && parent.GetType() != typeof(T))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as FrameworkElement;
        }

        private ToolTip MakeToolTip(UIElement controlToBindTo)
        {
            var tt = new ToolTip();
            var ttError = new TooltipError();
            tt.Content = ttError;
            TooltipStyler.ApplyStyle(tt, (FrameworkElement)controlToBindTo);
            return tt;
        }
    }
}
