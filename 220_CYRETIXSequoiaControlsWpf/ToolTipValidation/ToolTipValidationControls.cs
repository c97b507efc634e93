// Written for the build: the WPF pieces of the tooltip validation that 010's air waybill views use: the tooltip header a
// field carries (ToolTipCustomProperties), the tooltip content listing a field's broken rules (TooltipError, fed with the
// "severity¬message~" strings of the models' IDataErrorInfo), and its placement beside the field (TooltipStyler).
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation
{
    public static class ToolTipCustomProperties
    {
        public static readonly DependencyProperty ToolTipHeaderProperty =
            DependencyProperty.RegisterAttached("ToolTipHeader", typeof(string), typeof(ToolTipCustomProperties), new PropertyMetadata(null));

        public static string GetToolTipHeader(UIElement element)
        {
            return element == null ? null : (string)element.GetValue(ToolTipHeaderProperty);
        }

        public static void SetToolTipHeader(UIElement element, string value)
        {
            element.SetValue(ToolTipHeaderProperty, value);
        }
    }

    public class TooltipMessage
    {
        public ValidationSeverity Severity { get; set; }
        public string Message { get; set; }
    }

    public class TooltipError : StackPanel
    {
        private string m_Description;

        public TooltipError()
        {
            Messages = new ObservableCollection<TooltipMessage>();
            Messages.CollectionChanged += (sender, e) => Refresh();
        }

        public ObservableCollection<TooltipMessage> Messages { get; private set; }

        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                Refresh();
            }
        }

        /// <summary>Adds the broken rules of one validation error: "severity¬message~" pairs, or a plain message (an error).</summary>
        public void AddMessage(string errorContent)
        {
            if (string.IsNullOrEmpty(errorContent))
            {
                return;
            }

            foreach (var part in errorContent.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = part.Split(new[] { '¬' }, 2);
                int severity;
                if (pair.Length == 2 && int.TryParse(pair[0], out severity))
                {
                    Messages.Add(new TooltipMessage { Severity = (ValidationSeverity)severity, Message = pair[1] });
                }
                else
                {
                    Messages.Add(new TooltipMessage { Severity = ValidationSeverity.Error, Message = part });
                }
            }
        }

        private void Refresh()
        {
            Children.Clear();
            if (!string.IsNullOrEmpty(m_Description))
            {
                Children.Add(new TextBlock { Text = m_Description, FontWeight = FontWeights.Bold });
            }

            foreach (var message in Messages)
            {
                Children.Add(new TextBlock
                {
                    Text = message.Message,
                    Foreground = message.Severity == ValidationSeverity.Error ? Brushes.Red : Brushes.DarkOrange
                });
            }
        }
    }

    public static class TooltipStyler
    {
        /// <summary>Places the tooltip to the right of the field, framed red for errors and orange for warnings only.</summary>
        public static void ApplyStyle(ToolTip toolTip, FrameworkElement controlToBindTo)
        {
            toolTip.PlacementTarget = controlToBindTo;
            toolTip.Placement = PlacementMode.Right;
            var error = toolTip.Content as TooltipError;
            if (error == null || !error.Messages.Any())
            {
                toolTip.ClearValue(Control.BorderBrushProperty);
                return;
            }

            toolTip.BorderBrush = error.Messages.Any(x => x.Severity == ValidationSeverity.Error) ? Brushes.Red : Brushes.DarkOrange;
        }
    }
}
