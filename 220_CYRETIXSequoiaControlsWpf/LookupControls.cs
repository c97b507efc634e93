// Written for the build: the WPF lookup controls and the converter base that 010's air waybill views name: the attached flags
// telling a lookup field (or a lookup text editor inside an FWB data pop-up host) from a plain one, the hosts their tooltips
// climb to, the pop-up host's commands (collapse the parent pop-up, toggle its collapsed state), the maskable combo box of
// the FWB address contacts, the base of multi-value converters usable as markup extensions, what a lookup field hands its
// command (LookupInformation) and the identifier a view gives a field for its commands.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;

namespace CYRETIX.Sequoia.Controls.Wpf
{
    public abstract class MultiConverterBase : MarkupExtension, IMultiValueConverter
    {
        public abstract object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);

        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}

namespace CYRETIX.Sequoia.Controls.Wpf.Lookup
{
    public static class LookupCustomProperties
    {
        public static readonly DependencyProperty IsLookupControlProperty =
            DependencyProperty.RegisterAttached("IsLookupControl", typeof(bool), typeof(LookupCustomProperties), new PropertyMetadata(false));

        public static readonly DependencyProperty IsLookupTextEditorWithFwbDataPopupHostControlProperty =
            DependencyProperty.RegisterAttached("IsLookupTextEditorWithFwbDataPopupHostControl", typeof(bool), typeof(LookupCustomProperties), new PropertyMetadata(false));

        public static bool GetIsLookupControl(DependencyObject element)
        {
            return (bool)element.GetValue(IsLookupControlProperty);
        }

        public static void SetIsLookupControl(DependencyObject element, bool value)
        {
            element.SetValue(IsLookupControlProperty, value);
        }

        public static bool GetIsLookupTextEditorWithFwbDataPopupHostControl(DependencyObject element)
        {
            return (bool)element.GetValue(IsLookupTextEditorWithFwbDataPopupHostControlProperty);
        }

        public static void SetIsLookupTextEditorWithFwbDataPopupHostControl(DependencyObject element, bool value)
        {
            element.SetValue(IsLookupTextEditorWithFwbDataPopupHostControlProperty, value);
        }
    }

    /// <summary>What a lookup field hands the lookup command it runs: the field's binding (the model and property looked up),
    /// its data context and its name.</summary>
    public class LookupInformation
    {
        public BindingExpression BindingExpression { get; set; }
        public object DataContext { get; set; }
        public string ControlName { get; set; }
    }

    public class LookupTextBox : TextBox
    {
        public LookupTextBox()
        {
            LookupCustomProperties.SetIsLookupControl(this, true);
        }
    }

    public class FwbDataAddressLookupTextEditorHost : ContentControl
    {
    }

    public class FwbDataPopupHost : ContentControl
    {
        public static readonly RoutedUICommand CollapseParentCommand =
            new RoutedUICommand("Collapse", "CollapseParent", typeof(FwbDataPopupHost));

        public static readonly RoutedUICommand TogglePopUpCollapsedCommand =
            new RoutedUICommand("Toggle", "TogglePopUpCollapsed", typeof(FwbDataPopupHost));
    }
}

namespace CYRETIX.Sequoia.Controls.Wpf.UserControls
{
    public class MaskableComboBox : ComboBox
    {
        public MaskableComboBox()
        {
            IsEditable = true;
        }

        /// <summary>The editable part of the combo box (from its template).</summary>
        public TextBox TextBox
        {
            get
            {
                ApplyTemplate();
                return GetTemplateChild("PART_EditableTextBox") as TextBox ?? new TextBox();
            }
        }
    }
}

namespace CYRETIX.Sequoia.Controls.Wpf.Behaviours
{
    /// <summary>The name a view gives a field for the commands it runs (e.g. "ShipperAddress" for the copy-to-waybill command).</summary>
    public static class ControlIdentifierAttachedProperty
    {
        public static readonly DependencyProperty ControlIdentifierProperty =
            DependencyProperty.RegisterAttached("ControlIdentifier", typeof(string), typeof(ControlIdentifierAttachedProperty), new PropertyMetadata(null));

        public static string GetControlIdentifier(DependencyObject element)
        {
            return element == null ? null : (string)element.GetValue(ControlIdentifierProperty);
        }

        public static void SetControlIdentifier(DependencyObject element, string value)
        {
            element.SetValue(ControlIdentifierProperty, value);
        }
    }
}
