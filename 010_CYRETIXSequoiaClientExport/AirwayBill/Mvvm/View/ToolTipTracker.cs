/*
 * Shows and hides a validation tooltip for an input control in response to focus and mouse events.
 * If the sender is flagged as part of a lookup control, each handler first swaps it for an
 * enclosing lookup host, so the tooltip lives on the host and not on the inner editor. When a
 * handler finds no tooltip, MakeToolTip lazily creates a ToolTip whose Content is a TooltipError,
 * and later handlers reuse it. Focus opens it only when error messages exist, hovering also opens
 * it for a non-empty header, and leaving closes it unless the element still has focus.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;
using CYRETIX.Sequoia.Controls.Wpf.Lookup;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View
{
    public class ToolTipTracker
    {
        public void OnGotFocus(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;

            // The header is read from the original sender before the element is swapped for its
            // host, so the attached property must be set on the inner control.
            var tooltipHeader = ToolTipCustomProperties.GetToolTipHeader(element);

            // The two lookup checks are tried in this order, so a control flagged with both is
            // treated as the FwbData address host.
            if (LookupCustomProperties.GetIsLookupTextEditorWithFwbDataPopupHostControl(element))
            {
                element = GetLookupHost<FwbDataAddressLookupTextEditorHost>(element);
            }
            else if (LookupCustomProperties.GetIsLookupControl(element))
            {
                element = GetLookupHost<LookupTextBox>(element);
            }

            var toolTip = element.ToolTip as ToolTip;
            if (toolTip == null)
            {
                toolTip = MakeToolTip(element, tooltipHeader);
                element.ToolTip = toolTip;
            }
            // Style is reapplied on every focus, so a freshly made tooltip is styled twice: once
            // in MakeToolTip and once here.
            TooltipStyler.ApplyStyle(toolTip, element);
            // The cast requires any ToolTip already on the element to carry a TooltipError as
            // Content, otherwise it throws InvalidCastException.
            toolTip.IsOpen = ((TooltipError)toolTip.Content).Messages.Any();
        }

        public void OnLostFocus(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;

            if (LookupCustomProperties.GetIsLookupTextEditorWithFwbDataPopupHostControl(element))
            {
                element = GetLookupHost<FwbDataAddressLookupTextEditorHost>(element);
            }
            else if (LookupCustomProperties.GetIsLookupControl(element))
            {
                element = GetLookupHost<LookupTextBox>(element);
            }

            var toolTip = element.ToolTip as ToolTip;
            if (toolTip != null)
            {
                toolTip.IsOpen = false;
            }
        }

        public void OnLocationChanged(object sender, EventArgs e)
        {
        }

        private ToolTip MakeToolTip(FrameworkElement controlToBindTo, string header)
        {
            var toolTip = new ToolTip();
            var toolTipError = new TooltipError();
            toolTip.Content = toolTipError;

            TooltipStyler.ApplyStyle(toolTip, controlToBindTo);

            toolTipError.Description = header;
            // Messages starts empty, so a new tooltip opened by focus stays closed until something
            // adds messages.
            toolTipError.Messages.Clear();

            return toolTip;
        }

        public void OnMouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            FrameworkElement element = (FrameworkElement)sender;

            var tooltipHeader = ToolTipCustomProperties.GetToolTipHeader(element);

            if (LookupCustomProperties.GetIsLookupTextEditorWithFwbDataPopupHostControl(element))
            {
                element = GetLookupHost<FwbDataAddressLookupTextEditorHost>(element);
            }
            else if (LookupCustomProperties.GetIsLookupControl(element))
            {
                element = GetLookupHost<LookupTextBox>(element);
            }

            var toolTip = element.ToolTip as ToolTip;
            if (toolTip == null)
            {
                toolTip = MakeToolTip(element, tooltipHeader);
                element.ToolTip = toolTip;
                TooltipStyler.ApplyStyle(toolTip, element);
            }
            // Unlike focus, hovering opens the tooltip for a header alone; for example, header
            // "Shipper" with no messages gives IsOpen true.
            toolTip.IsOpen = !String.IsNullOrEmpty(tooltipHeader) || ((TooltipError)toolTip.Content).Messages.Any();
        }

        /// <summary>
        /// Walks up the visual tree to the first parent whose runtime type equals T exactly;
        /// subclasses of T do not match, and null is returned when no such ancestor exists.
        /// </summary>
        private FrameworkElement GetLookupHost<T>(FrameworkElement o)
        {
            var parent = VisualTreeHelper.GetParent(o);
            while ((parent != null) && (parent.GetType() != typeof(T)))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as FrameworkElement;
        }

        public void OnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            FrameworkElement element = (FrameworkElement)sender;
            if (LookupCustomProperties.GetIsLookupTextEditorWithFwbDataPopupHostControl(element))
            {
                element = GetLookupHost<FwbDataAddressLookupTextEditorHost>(element);
            }
            else if (LookupCustomProperties.GetIsLookupControl(element))
            {
                element = GetLookupHost<LookupTextBox>(element);
            }

            var toolTip = element.ToolTip as ToolTip;
            // A focused element keeps its tooltip open when the mouse leaves, and OnLostFocus
            // closes it later.
            if (toolTip != null && !element.IsFocused)
            {
                toolTip.IsOpen = false;
            }
        }
    }
}
