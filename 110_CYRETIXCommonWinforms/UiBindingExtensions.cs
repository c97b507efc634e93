using System;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;

namespace CYRETIX.Common.Winforms
{
  public static class UiBindingExtensions
  {    
    public static void Bind<TControl, TDataSource>(this TControl controlToBind, TDataSource dataSource, Expression<Func<TDataSource, object>> memberOnDataSourceToBindTo, UiBindingOptions options = null)
      where TControl : Control
    {
      var localOptions = options ?? new UiBindingOptions();
      var controlPropertyToBindTo = string.IsNullOrEmpty(localOptions.ControlMemberToBindTo) ? GetDefaultControlPropertyToBindTo(controlToBind) : localOptions.ControlMemberToBindTo;
      var dataSourceMemberToBindTo = Utilities.GetMemberName(memberOnDataSourceToBindTo);
      if (string.IsNullOrEmpty(localOptions.FormatString))
      {
        controlToBind.DataBindings.Add(controlPropertyToBindTo, dataSource, dataSourceMemberToBindTo, false, localOptions.UpdateMode);
      }
      else
      {
        // Format strings imply the datasource is not of string type.
        // Therefore the third parameter must be set to true which tells
        // the formatting engine to convert non-string types to string.
        controlToBind.DataBindings.Add(controlPropertyToBindTo, dataSource, dataSourceMemberToBindTo, true, localOptions.UpdateMode, "", localOptions.FormatString);
      }

      // Extra changes may be needed specfic to particular types of controls in order to properly
      // display the final formatted content.
      SetupControlToDisplayFormattedContent(controlToBind, localOptions, dataSource, dataSourceMemberToBindTo);
    }

    private static void SetupControlToDisplayFormattedContent(Control controlToBind, IBindingOptions bindingOptions, object dataSource, string dataSourceProperty)
    {      
      if (controlToBind.GetType().Namespace.StartsWith("DevExpress", StringComparison.InvariantCultureIgnoreCase))
      {
        // Contol comes from the DevExpress Namespace
        if (controlToBind is TextEdit)
        {
          SetupDevExpressTextEditControlToDisplayFormattedContent(
            (TextEdit)controlToBind,
            bindingOptions,
            dataSource,
            dataSourceProperty);
        }
      }
      else
      {
        // Control is a standard Winforms control
        SetupWinformsControlToDisplayFormattedContent(controlToBind, bindingOptions);
      }         
    }

    private static void SetupWinformsControlToDisplayFormattedContent(Control controlToBind, IBindingOptions bindingOptions)
    {
      // No action needed because Winforms controls DO NOT display
      // formatted content time by default        
    }

    private static void SetupDevExpressTextEditControlToDisplayFormattedContent(TextEdit controlToBind, IBindingOptions bindingOptions, object dataSource, string dataSourceProperty)
    {      
      // Get the datasource property type
      var propertyType = dataSource.GetType().GetProperty(dataSourceProperty).PropertyType;
      // If the caller has not specified a specific format to use then we should determine
      // a sensible default for them.
      if (bindingOptions.MaskType == null && !string.IsNullOrEmpty(bindingOptions.FormatString))
      {
        DefaultDevExpressMaskType(bindingOptions, propertyType);
      }            

      // Because Devexpress masks need to be explicitly defined for date and numeric types
      // only apply the masks in these cases
      if (bindingOptions.MaskType != null)
      {
        controlToBind.Properties.Mask.MaskType = bindingOptions.MaskType.Value;

        if (!string.IsNullOrEmpty(bindingOptions.FormatString))
        {
          controlToBind.Properties.Mask.EditMask = bindingOptions.FormatString;
        }

        // MaskSetting.UseMaskAsDisplayFormat = True implies the mask will be used as
        // a formatting rule for display.
        controlToBind.Properties.Mask.UseMaskAsDisplayFormat = (bindingOptions.MaskType ?? MaskType.None) == 0 ? false : true;

        // DevExpress TextEdit controls by default do not accecpt null input. If the
        // underlying type is nullable then we now need to allow null input.
        if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
        {
          controlToBind.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        }
      }
    }

    private static void DefaultDevExpressMaskType(IBindingOptions bindingOptions, Type propertyType)
    {
      // Numeric
      if (IsNumericType(propertyType))
      {
        bindingOptions.MaskType = MaskType.Numeric;
      }
      // Date
      else if (IsDateTime(propertyType))
      {
        bindingOptions.MaskType = MaskType.DateTime;
      }
    }

    private static bool IsDateTime(Type type)
    {
      if (type == typeof(DateTime) || type == typeof(Nullable<DateTime>))
      {
        return true;
      }
      return false;
    }
    public static bool IsNumericType(Type type)
    {
      if (type == typeof(byte) || type == typeof(sbyte) || type == typeof(ushort) ||
          type == typeof(uint) || type == typeof(ulong) || type == typeof(short) ||
          type == typeof(int) || type == typeof(long) || type == typeof(decimal) ||
          type == typeof(double) || type == typeof(float) || type == typeof(Nullable<byte>) ||
          type == typeof(Nullable<sbyte>) || type == typeof(Nullable<ushort>) || type == typeof(Nullable<uint>) ||
          type == typeof(Nullable<ulong>) || type == typeof(Nullable<short>) || type == typeof(Nullable<int>) ||
          type == typeof(Nullable<long>) || type == typeof(Nullable<decimal>) || type == typeof(Nullable<double>) ||
          type == typeof(Nullable<float>)
          )
      {
        return true;
      }
      return false;
    }

    private static string GetDefaultControlPropertyToBindTo(Control controlToBind)
    {
      if (controlToBind.GetType().Namespace.StartsWith("DevExpress", StringComparison.InvariantCultureIgnoreCase))
      {
        // Contol comes from the DevExpress Namespace
        if (controlToBind is LabelControl)
        {
          return "Text";
        }
        // By default DevExpress use the EditValue property - so this will work
        // with a number of DevExpress editor controls.
        return "EditValue";
      }

      // All other controls, including winforms use the Text property
      return "Text";
    }

  }
  
}
