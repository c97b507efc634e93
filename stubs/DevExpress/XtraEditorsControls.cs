// Stand-in for DevExpress.XtraEditors.Controls (DevExpress editors): editor buttons, lookup columns, combo items and event arguments.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls {
  public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
  public enum ShowDropDown { SingleClick, DoubleClick, Never }
  public enum StyleIndeterminate { Unchecked, Grayed, Inactive }
  public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
  public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
  public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
  public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Minus, Plus, OK, Delete, Undo, Redo, Search, Clear, DropDown, Seek }

  public class EditorButton {
    /// <summary>The button's position among its editor's buttons (-1 when it has none).</summary>
    public int Index { get; internal set; } = -1;
    public EditorButton() : this(ButtonPredefines.Ellipsis) { }
    public EditorButton(ButtonPredefines kind) { Kind = kind; }
    /// <summary>
    /// This stub drops the imageLocation, appearance, superTip and enableImageTransparency
    /// arguments, while the DevExpress button keeps its image location, appearance and super tip.
    /// </summary>
    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation,
        System.Drawing.Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
      : this(kind) {
      Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
    }
    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation,
        System.Drawing.Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.AppearanceObject appearance, string toolTip, object tag, object superTip)
      : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, true) { }
    public int Width { get; set; } = -1;
    public bool Enabled { get; set; } = true;
    public bool Visible { get; set; } = true;
    public bool IsLeft { get; set; }
    public System.Drawing.Image Image { get; set; }
    public DevExpress.Utils.KeyShortcut Shortcut { get; set; }
    public string ToolTip { get; set; }
    public object Tag { get; set; }
    public ButtonPredefines Kind { get; set; }
    public string Caption { get; set; }
  }

  public class EditorButtonCollection : Collection<EditorButton> {
    public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Renumber(); }
    protected override void RemoveItem(int index) { this[index].Index = -1; base.RemoveItem(index); Renumber(); }
    void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; }
  }

  public class ButtonPressedEventArgs : EventArgs {
    public ButtonPressedEventArgs(EditorButton button) { Button = button; }
    public EditorButton Button { get; private set; }
  }
  public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

  public class CloseUpEventArgs : EventArgs {
    public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
    public object Value { get; set; }
    public bool AcceptValue { get; set; }
  }
  public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

  public class ConvertEditValueEventArgs : EventArgs {
    public ConvertEditValueEventArgs(object value) { Value = value; }
    public object Value { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

  public class InvalidValueExceptionEventArgs : EventArgs {
    public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) {
      ErrorText = errorText; Exception = exception; Value = value; ExceptionMode = ExceptionMode.DisplayError;
    }
    public string ErrorText { get; set; }
    public Exception Exception { get; private set; }
    public object Value { get; private set; }
    public ExceptionMode ExceptionMode { get; set; }
  }
  public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

  public class LookUpColumnInfo {
    public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; Visible = true; }
    public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
    public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
    public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
    public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
      : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
    /// <summary>The order the drop-down's rows are sorted in by this column.</summary>
    public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
      : this(fieldName, caption) { Width = width; FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
    public int Width { get; set; }
    public DevExpress.Utils.FormatType FormatType { get; set; }
    public string FormatString { get; set; }
    public DevExpress.Utils.HorzAlignment Alignment { get; set; }
    public string FieldName { get; set; }
    public string Caption { get; set; }
    public bool Visible { get; set; }
    /// <summary>Whether the user may sort the drop-down by this column (held only, for 172).</summary>
    public DevExpress.Utils.DefaultBoolean AllowSort { get; set; }
  }
  public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo> {
    public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
  }
  public enum BestFitMode { None, BestFit, BestFitResizePopup }
  public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }
  public enum CheckStyles { Standard, Radio, UserDefined }

  public class ImageComboBoxItem {
    public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
    public string Description { get; set; }
    public object Value { get; set; }
    public int ImageIndex { get; set; }
    public override string ToString() { return Description; }
  }
  public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem> {
    public ImageComboBoxItem GetItem(object value) {
      foreach (var i in this) if (Equals(i.Value, value)) return i;
      return null;
    }
  }
}
