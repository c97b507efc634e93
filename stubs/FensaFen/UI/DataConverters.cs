// Stand-in for FensaFen.UI (FensaFen UI binding framework): editability, the data converters that format a property value
// for a control and parse it back, and the view descriptor naming a bound property path.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using FensaFen.Util;

namespace FensaFen.UI {
  public enum Editability {
    Editable, Nullable, ReadOnly, NonEditable, Disabled, NotEditableAndNotScrollable,
    // the other names the designer files give the same settings
    None = Editable, Normal = Editable, ReadWrite = Editable, Default = Editable, Optional = Nullable, Read = ReadOnly, No = NonEditable,
    Always = Editable, Allow = Editable, NoEdit = ReadOnly, Never = ReadOnly, NotEditable = NonEditable,
    ViewOnly = ReadOnly,
    CurrentRowOnly = Editable, // 055's stock record editor host view (the owner box it enables)
    Inherit = Editable, // 204's collection note view (the control's own setting)
    Input = Editable, Undefined = Editable, // 172's views (an input box; no setting of its own)
    Edit = Editable, NotSet = Editable, // 010's export job detail and road shipment views
    EditableImmediate = Editable, EditableOnCommit = Editable, ColorAdjusted = ReadOnly, // 227's CCS-UK query result view
    IsReadOnly = ReadOnly // 221's customs warehouse job task view
  }

  public interface IDataConverter {
    Type DataType { get; }
    Editability Editability { get; set; }
    bool IsEditable { get; }
    bool CanFormat { get; }
    bool CanParse { get; }
    object Format(Type targetType, object value);
    object Parse(Type targetType, object value);
  }

  /// <summary>Converts between a property's values and what a control shows, through the type's TypeConverter.</summary>
  public class DefaultConverter : IDataConverter {
    public DefaultConverter(Type dataType) { DataType = dataType; }
    /// <summary>A converter for any type, as the designer files make it (Editability is set after).</summary>
    public DefaultConverter() : this(typeof(object)) { }
    /// <summary>A converter for any type, the bound property's type deciding how values parse.</summary>
    public DefaultConverter(Editability editability) : this(typeof(object)) { Editability = editability; }

    public virtual Type DataType { get; set; }
    public Editability Editability { get; set; }
    public virtual bool IsEditable { get { return Editability == Editability.Editable || Editability == Editability.Nullable; } }
    public virtual bool CanFormat { get { return true; } }
    public virtual bool CanParse { get { return IsEditable; } }

    public virtual object Format(Type targetType, object value) {
      if (value == null || value == DBNull.Value) return targetType == typeof(string) ? string.Empty : null;
      if (targetType != typeof(string) && targetType != typeof(object)) return value;
      return FormatText(value);
    }

    protected virtual string FormatText(object value) {
      return TypeDescriptor.GetConverter(value.GetType()).ConvertToString(null, CultureInfo.CurrentCulture, value);
    }

    /// <summary>Converts an entered value to <paramref name="targetType"/>; empty text gives null for a nullable type.</summary>
    public virtual object Parse(Type targetType, object value) {
      var underlying = Nullable.GetUnderlyingType(targetType);
      var type = underlying ?? targetType;
      var text = value as string;
      if (value == null || value == DBNull.Value || (text != null && text.Trim().Length == 0 && type != typeof(string))) {
        if (type.IsValueType && underlying == null) throw new FormatException("A value is required.");
        return null;
      }
      if (type.IsInstanceOfType(value) || type == typeof(object)) return value;
      if (text != null) return ParseText(type, text);
      return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
    }

    protected virtual object ParseText(Type type, string text) {
      return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
    }
  }

  /// <summary>A converter for values of one type.</summary>
  public class DataConverter : DefaultConverter {
    public DataConverter(Type dataType) : base(dataType) { }
    /// <summary>For a converter that gives its DataType by override.</summary>
    protected DataConverter() : base(typeof(object)) { }
    public DataConverter(Type dataType, Editability editability) : base(dataType) { Editability = editability; }
    /// <summary>Whether a value stands for no value (null or DBNull).</summary>
    protected static bool IsNull(object value) { return value == null || value == DBNull.Value; }
    public override object Format(Type targetType, object value) { return FormatCore(targetType, value); }
    public override object Parse(Type targetType, object value) { return ParseCore(targetType, value); }
    /// <summary>The formatting a derived converter replaces; by default the type's own conversion.</summary>
    protected virtual object FormatCore(Type targetType, object value) { return base.Format(targetType, value); }
    protected virtual object ParseCore(Type targetType, object value) { return base.Parse(targetType, value); }
  }

  public class TextConverter : DefaultConverter {
    public TextConverter() : base(typeof(string)) { }
    public TextConverter(int maxLength) : this() { MaxLength = maxLength; }
    public TextConverter(Editability editability) : this() { Editability = editability; }
    public int MaxLength { get; set; }
    /// <summary>Whether an empty text is stored as null.</summary>
    public bool ParseEmptyStringAsNull { get; set; }

    public override object Parse(Type targetType, object value) {
      var text = value == null ? null : value.ToString();
      if (ParseEmptyStringAsNull && string.IsNullOrEmpty(text)) return null;
      if (MaxLength > 0 && text != null && text.Length > MaxLength) throw new FormatException("The text is longer than " + MaxLength + " characters.");
      return text;
    }
  }

  /// <summary>Text that must match a regular expression (when one is set).</summary>
  public class RegexConverter : TextConverter {
    public RegexConverter(Editability editability) { Editability = editability; }
    /// <summary>The pattern the text must match.</summary>
    public string Regex { get; set; }
    /// <summary>Whether leading and trailing blanks are taken off before the text is checked.</summary>
    public bool TrimWhitespace { get; set; }
    /// <summary>The options the pattern is matched with.</summary>
    public System.Text.RegularExpressions.RegexOptions Options { get; set; }

    public override object Parse(Type targetType, object value) {
      var text = (string)base.Parse(targetType, value);
      if (TrimWhitespace && text != null) text = text.Trim();
      if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(Regex) && !System.Text.RegularExpressions.Regex.IsMatch(text, Regex, Options)) {
        throw new FormatException("The text does not have the expected form.");
      }
      return text;
    }
  }

  public class NumericConverter : DefaultConverter {
    public NumericConverter(Type dataType) : base(dataType) { }
    public NumericConverter(Type dataType, string formatString) : base(dataType) { FormatString = formatString; }
    public NumericConverter(Type dataType, Editability editability) : base(dataType) { Editability = editability; }
    public string FormatString { get; set; }

    protected override string FormatText(object value) {
      var formattable = value as IFormattable;
      return formattable != null && !string.IsNullOrEmpty(FormatString) ? formattable.ToString(FormatString, CultureInfo.CurrentCulture) : base.FormatText(value);
    }

    protected override object ParseText(Type type, string text) {
      var number = decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture);
      return Convert.ChangeType(number, type, CultureInfo.CurrentCulture);
    }
  }

  public class NumericRangeConverter : NumericConverter {
    public NumericRangeConverter(Type dataType, object minValue, object maxValue) : base(dataType) { MinValue = minValue; MaxValue = maxValue; }
    public NumericRangeConverter(Type dataType, Editability editability) : base(dataType) { Editability = editability; }
    public object MinValue { get; set; }
    public object MaxValue { get; set; }

    public override object Parse(Type targetType, object value) {
      var result = base.Parse(targetType, value);
      if (result == null) return null;
      var number = Convert.ToDecimal(result);
      if ((MinValue != null && number < Convert.ToDecimal(MinValue)) || (MaxValue != null && number > Convert.ToDecimal(MaxValue))) {
        throw new FormatException(string.Format("The value must be between {0} and {1}.", MinValue, MaxValue));
      }
      return result;
    }
  }

  public class DateConverter : DefaultConverter {
    public DateConverter() : base(typeof(DateTime)) { }
    public DateConverter(string formatString) : this() { FormatString = formatString; }
    public DateConverter(Editability editability) : this() { Editability = editability; }
    public string FormatString { get; set; }

    protected override string FormatText(object value) {
      return value is DateTime && !string.IsNullOrEmpty(FormatString) ? ((DateTime)value).ToString(FormatString, CultureInfo.CurrentCulture) : base.FormatText(value);
    }
  }

  public class ThreeStateBooleanConverter : DefaultConverter {
    public ThreeStateBooleanConverter() : base(typeof(bool)) { }
    public bool ThreeState { get; set; }
  }

  /// <summary>A value chosen from a list: the value is the item's ValueMember, shown by its DisplayMember.</summary>
  public class ListConverter : DefaultConverter {
    public ListConverter(Type dataType, IList list, string displayMember, string valueMember) : base(dataType) {
      List = list; DisplayMember = displayMember; ValueMember = valueMember;
    }
    public ListConverter(Type dataType, Editability editability) : this(dataType, null, null, null) { Editability = editability; }
    public ListConverter(Type dataType) : this(dataType, null, null, null) { }
    /// <summary>A choice from <paramref name="list"/>; <paramref name="allowNull"/> lets an editable value be cleared (055's stock record editor host view).</summary>
    public ListConverter(IList list, Editability editability, bool allowNull, string displayMember = null, string valueMember = null) : this(typeof(object), list, displayMember, valueMember) {
      Editability = allowNull && editability == Editability.Editable ? Editability.Nullable : editability;
    }
    /// <summary>Orders the list (or the list its source gives) by <paramref name="property"/>.</summary>
    public void Sort(PropertyDescriptor property, ListSortDirection direction) {
      var bindingList = (ListSource as IBindingList) ?? (List as IBindingList);
      if (bindingList != null && bindingList.SupportsSorting) { bindingList.ApplySort(property, direction); return; }
      if (List == null || List.IsReadOnly) return;
      var items = new System.Collections.Generic.List<object>();
      foreach (var item in List) items.Add(item);
      items.Sort((a, b) => System.Collections.Comparer.Default.Compare(property.GetValue(a), property.GetValue(b)) * (direction == ListSortDirection.Descending ? -1 : 1));
      List.Clear();
      foreach (var item in items) List.Add(item);
    }
    /// <summary>Orders the list by the property named <paramref name="propertyName"/> of its items (172's badge lists).</summary>
    public void Sort(string propertyName, ListSortDirection direction) {
      Sort(TypeDescriptor.GetProperties(DataType)[propertyName], direction);
    }
    public IList List { get; set; }
    /// <summary>The list as a data source: a list, or a list source (such as a BindingSource) giving one.</summary>
    public object ListSource {
      get { return List; }
      set { List = value as IList ?? (value is IListSource ? ((IListSource)value).GetList() : null); }
    }
    public string DisplayMember { get; set; }
    public string ValueMember { get; set; }

    protected override string FormatText(object value) {
      foreach (var item in List ?? new object[0]) {
        if (Equals(Member(item, ValueMember), value)) return Convert.ToString(Member(item, DisplayMember), CultureInfo.CurrentCulture);
      }
      return base.FormatText(value);
    }

    public override object Parse(Type targetType, object value) {
      var text = value as string;
      if (text != null && text.Length > 0) {
        foreach (var item in List ?? new object[0]) {
          if (Convert.ToString(Member(item, DisplayMember), CultureInfo.CurrentCulture) == text) return Member(item, ValueMember);
        }
      }
      return base.Parse(targetType, value);
    }

    protected static object Member(object item, string member) {
      if (item == null || string.IsNullOrEmpty(member)) return item;
      var property = TypeDescriptor.GetProperties(item).Find(member, true);
      return property == null ? null : property.GetValue(item);
    }
  }

  /// <summary>A list whose items are shown by image (index in ImageList), with their display text unless ImagesOnly.</summary>
  public class ImageListConverter : ListConverter {
    public ImageListConverter(Type dataType, IList list, string displayMember, System.Windows.Forms.ImageList imageList)
      : base(dataType, list, displayMember, null) {
      ImageList = imageList;
      if (list.Count > 0 && !string.IsNullOrEmpty(displayMember)) DisplayPropertyAdapter = TypeDescriptor.GetProperties(list[0]).Find(displayMember, true);
    }
    public System.Windows.Forms.ImageList ImageList { get; set; }
    public bool ImagesOnly { get; set; }
    public PropertyDescriptor DisplayPropertyAdapter { get; set; }
  }

  /// <summary>Names a bound property: its path on the object type, caption, descriptor and converter.</summary>
  public class ViewDescriptor {
    IDataConverter mConverter;

    public ViewDescriptor(string displayName, Type objectType, string propertyPath, IDataConverter converter) {
      ObjectType = objectType;
      PropertyPath = propertyPath;
      PropertyDescriptor = PropertyDescriptorFns.GetPropertyDescriptor(objectType, propertyPath);
      DisplayName = displayName ?? PropertyDescriptor.DisplayName;
      UserSpecifiedConverter = converter;
    }
    public ViewDescriptor(Type objectType, string propertyPath) : this(null, objectType, propertyPath, null) { }

    public string DisplayName { get; set; }
    public Type ObjectType { get; private set; }
    public string PropertyPath { get; private set; }
    public PropertyDescriptor PropertyDescriptor { get; private set; }
    /// <summary>Name of the bound member: the path, with '_' for '.' in a nested path.</summary>
    public string BindingName { get { return PropertyDescriptor.Name; } }
    public IDataConverter UserSpecifiedConverter { get; private set; }
    public IDataConverter DataConverter {
      get { return UserSpecifiedConverter ?? (mConverter ?? (mConverter = CreateDefaultConverter())); }
    }

    /// <summary>Converter for the property's type: text, number, date, boolean (three-state when nullable), else the default.</summary>
    IDataConverter CreateDefaultConverter() {
      var type = PropertyDescriptor.PropertyType;
      var underlying = Nullable.GetUnderlyingType(type) ?? type;
      DefaultConverter converter;
      if (underlying == typeof(string)) converter = new TextConverter();
      else if (underlying == typeof(DateTime)) converter = new DateConverter();
      else if (underlying == typeof(bool)) converter = new ThreeStateBooleanConverter { ThreeState = underlying != type };
      else if (underlying.IsPrimitive && underlying != typeof(char) || underlying == typeof(decimal)) converter = new NumericConverter(type);
      else converter = new DefaultConverter(type);
      converter.DataType = type;
      converter.Editability = PropertyDescriptor.IsReadOnly ? Editability.ReadOnly : (underlying != type || !type.IsValueType ? Editability.Nullable : Editability.Editable);
      return converter;
    }
  }
}
