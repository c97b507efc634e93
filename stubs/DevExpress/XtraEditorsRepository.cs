// Stand-in for DevExpress.XtraEditors.Repository (DevExpress editors): the editor settings objects ("repository items")
// shared by a stand-alone editor and a grid column; they format, parse and validate the edit value.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository {
  public class RepositoryItem : Component, ISupportInitialize {
    bool readOnly, enabled = true;

    public string Name { get; set; }
    /// <summary>Raised by the editor using these settings when it gets or loses the focus, or a key goes down.</summary>
    public event EventHandler Enter;
    public event EventHandler Leave;
    public event KeyEventHandler KeyDown;
    internal void RaiseEnter(object sender) { Enter?.Invoke(sender, EventArgs.Empty); }
    internal void RaiseLeave(object sender) { Leave?.Invoke(sender, EventArgs.Empty); }
    internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
    public event KeyPressEventHandler KeyPress;
    internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
    /// <summary>Raised by the editor using these settings when its edit value changes (172's commodity code columns).</summary>
    public event EventHandler EditValueChanged;
    internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
    /// <summary>The name of the editor kind (EditorRegistrationInfo) these settings are for.</summary>
    public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", string.Empty); } }
    /// <summary>Values kept by derived settings under their own keys.</summary>
    protected internal Hashtable PropertyStore { get; } = new Hashtable();
    public bool AutoHeight { get; set; } = true;
    public void BeginInit() { }
    public void EndInit() { }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
    public FormatInfo DisplayFormat { get; } = new FormatInfo();
    public FormatInfo EditFormat { get; } = new FormatInfo();
    public BorderStyles BorderStyle { get; set; }
    public virtual string NullText { get; set; } = string.Empty;
    public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
    public bool Enabled { get { return enabled; } set { enabled = value; OnPropertiesChanged(); } }

    /// <summary>The editor these settings belong to; null for a grid column's item.</summary>
    public BaseEdit OwnerEdit { get; private set; }
    internal void SetOwner(BaseEdit edit) { OwnerEdit = edit; }

    public event ConvertEditValueEventHandler FormatEditValue;
    public event ConvertEditValueEventHandler ParseEditValue;
    public event CancelEventHandler Validating;

    /// <summary>The text shown for <paramref name="editValue"/>: FormatEditValue handlers first, then the display format.</summary>
    public virtual string GetDisplayText(object editValue) {
      var e = new ConvertEditValueEventArgs(editValue);
      FormatEditValue?.Invoke((object)OwnerEdit ?? this, e);
      if (e.Value == null || e.Value == DBNull.Value) return NullText;
      return e.Handled && e.Value is string ? (string)e.Value : DisplayFormat.GetDisplayText(e.Value);
    }

    /// <summary>The edit value for an entered value, through the ParseEditValue handlers.</summary>
    public virtual object ParseEditValueCore(object value) {
      var e = new ConvertEditValueEventArgs(value);
      ParseEditValue?.Invoke((object)OwnerEdit ?? this, e);
      return e.Value;
    }

    internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }

    protected virtual void OnPropertiesChanged() { OwnerEdit?.RefreshDisplay(); }
    int updateCount;
    /// <summary>Holds back the editor's refresh until the matching EndUpdate.</summary>
    public void BeginUpdate() { updateCount++; }
    public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) OnPropertiesChanged(); }
    /// <summary>Copies the settings of <paramref name="item"/> (its common ones and its stored values).</summary>
    public virtual void Assign(RepositoryItem item) {
      if (item == null) return;
      Name = item.Name; ReadOnly = item.ReadOnly; Enabled = item.Enabled; NullText = item.NullText; AutoHeight = item.AutoHeight; BorderStyle = item.BorderStyle;
      foreach (DictionaryEntry entry in item.PropertyStore) PropertyStore[entry.Key] = entry.Value;
    }
  }

  public class RepositoryItemTextEdit : RepositoryItem {
    int maxLength;
    /// <summary>Held only (for 094).</summary>
    public DevExpress.Utils.AppearanceObject AppearanceFocused { get; } = new DevExpress.Utils.AppearanceObject();
    public DevExpress.Utils.AppearanceObject AppearanceReadOnly { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>The editor's look (held only, for 141).</summary>
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
    public MaskProperties Mask { get; } = new MaskProperties();
    public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    /// <summary>The prompt shown while the editor is empty.</summary>
    public string NullValuePrompt { get; set; }
    ContextMenu contextMenu;
    /// <summary>The context menu of the editor (set on the editor that uses these settings).</summary>
    public ContextMenu ContextMenu { get { return contextMenu; } set { contextMenu = value; if (OwnerEdit != null) OwnerEdit.ContextMenu = value; } }
    /// <summary>Raised before the editor's context menu is shown (for 204's views; the stand-in editors show the text box's own menu, so it is not raised).</summary>
    public event BeforeShowMenuEventHandler BeforeShowMenu;
    System.Windows.Forms.CharacterCasing characterCasing;
    public System.Windows.Forms.CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }
    char passwordChar;
    public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }

    public override string GetDisplayText(object editValue) {
      var formattable = editValue as IFormattable;
      if (Mask.UseMaskAsDisplayFormat && formattable != null && !string.IsNullOrEmpty(Mask.EditMask)
          && (Mask.MaskType == MaskType.Numeric || Mask.MaskType == MaskType.DateTime)) {
        return formattable.ToString(Mask.EditMask, null);
      }
      return base.GetDisplayText(editValue);
    }
  }

  public class RepositoryItemMemoEdit : RepositoryItemTextEdit {
    /// <summary>Held only (for 141).</summary>
    public DevExpress.Utils.AppearanceObject AppearanceReadOnly { get; } = new DevExpress.Utils.AppearanceObject();
    public bool AllowFocused { get; set; } = true;
    ScrollBars scrollBars = ScrollBars.Vertical;
    public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
  }

  public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
    public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    public BorderStyles ButtonsStyle { get; set; }
    public TextEditStyles TextEditStyle { get; set; }
    public int ActionButtonIndex { get; set; }
    public bool ValidateOnEnterKey { get; set; }
    public event ButtonPressedEventHandler ButtonPressed;
    /// <summary>Raised, like ButtonPressed, when one of the editor's buttons is pressed.</summary>
    public event ButtonPressedEventHandler ButtonClick { add { ButtonPressed += value; } remove { ButtonPressed -= value; } }

    /// <summary>Adds the default (ellipsis) button when there is none.</summary>
    public virtual void CreateDefaultButton() {
      if (Buttons.Count == 0) Buttons.Add(new EditorButton(DefaultButtonKind));
    }
    protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

    internal void RaiseButtonPressed(object sender, EditorButton button) { ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(button)); }
  }

  public class RepositoryItemPopupBase : RepositoryItemButtonEdit {
    public ShowDropDown ShowDropDown { get; set; }
    public event CloseUpEventHandler CloseUp;
    protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
    internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
  }

  public class RepositoryItemDateEdit : RepositoryItemPopupBase {
    /// <summary>The settings of the time part of the drop-down.</summary>
    public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
  }
  public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }
  public class RepositoryItemColorEdit : RepositoryItemPopupBase { }
  public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase {
    /// <summary>The panel the editor drops down.</summary>
    public PopupContainerControl PopupControl { get; set; }
    /// <summary>Whether the user may resize the drop-down, and whether it shows a close button.</summary>
    public bool PopupSizeable { get; set; } = true;
    public bool ShowPopupCloseButton { get; set; } = true;
  }
  public class RepositoryItemBlobBaseEdit : RepositoryItemPopupBase { }
  public class RepositoryItemImageEdit : RepositoryItemBlobBaseEdit { }
  public class RepositoryItemMemoExEdit : RepositoryItemBlobBaseEdit {
    public bool WordWrap { get; set; }
  }

  public class RepositoryItemComboBox : RepositoryItemPopupBase {
    public bool NullValuePromptShowForEmptyValue { get; set; }
    public bool CycleOnDblClick { get; set; } = true;
    public bool HotTrackItems { get; set; } = true;
    public bool AutoComplete { get; set; } = true;
    public bool ImmediatePopup { get; set; }
    public bool PopupSizeable { get; set; }
    public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    /// <summary>Held only (for 141).</summary>
    public int DropDownRows { get; set; } = 7;
    public System.Drawing.Size PopupFormSize { get; set; }
    public System.Drawing.Size PopupFormMinSize { get; set; }
    /// <summary>The width of PopupFormSize (the worksheet editor fits its incoterm list to the box).</summary>
    public int PopupFormWidth { get { return PopupFormSize.Width; } set { PopupFormSize = new System.Drawing.Size(value, PopupFormSize.Height); } }
  }

  public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object> {
    public void AddRange(object[] items) { foreach (var item in items) Add(item); }
    public void AddRange(ICollection items) { foreach (var item in items) Add(item); }
  }

  public class RepositoryItemImageComboBox : RepositoryItemComboBox {
    public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
    public bool CycleOnDblClick { get; set; } = true;
    public object SmallImages { get; set; }
    public object LargeImages { get; set; }

    public override string GetDisplayText(object editValue) {
      var item = Items.GetItem(editValue);
      return item != null ? item.Description : base.GetDisplayText(editValue);
    }
  }

  public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit { }
  public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit {
    public bool IsFloatValue { get; set; } = true;
    public decimal MaxValue { get; set; }
    public decimal MinValue { get; set; }
    public decimal Increment { get; set; } = 1;
  }
  public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit { }

  /// <summary>Lookup settings: the edit value is the ValueMember of an item of DataSource, shown by its DisplayMember.</summary>
  public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase {
    public RepositoryItemLookUpEditBase() { NullText = "[EditValue is null]"; }
    /// <summary>Raised before the drop-down opens; Cancel keeps it closed.</summary>
    public event CancelEventHandler QueryPopUp;
    internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
    public object DataSource { get; set; }
    public string DisplayMember { get; set; } = string.Empty;
    public string ValueMember { get; set; } = string.Empty;

    /// <summary>The item of DataSource whose ValueMember equals <paramref name="value"/>, or null.</summary>
    public object GetRowByKeyValue(object value) {
      if (value == null) return null;
      foreach (var row in Rows()) {
        if (Equals(Member(row, ValueMember), value)) return row;
      }
      return null;
    }

    public override string GetDisplayText(object editValue) {
      var row = GetRowByKeyValue(editValue);
      if (row == null) return base.GetDisplayText(editValue);
      var text = Member(row, DisplayMember);
      return text == null ? string.Empty : DisplayFormat.GetDisplayText(text);
    }

    /// <summary>The value (ValueMember) of the list's item at the index, and the index of an item by its value (-1: none).</summary>
    internal object ValueAt(int index) {
      int i = 0;
      foreach (var row in Rows()) { if (i++ == index) return Member(row, ValueMember); }
      return null;
    }
    internal int IndexOf(object value) {
      int i = 0;
      foreach (var row in Rows()) { if (Equals(Member(row, ValueMember), value)) return i; i++; }
      return -1;
    }

    protected IEnumerable Rows() {
      return DataSource == null ? new object[0] : (ListBindingHelper.GetList(DataSource) as IEnumerable ?? new object[0]);
    }

    protected static object Member(object row, string member) {
      if (string.IsNullOrEmpty(member)) return row;
      var property = TypeDescriptor.GetProperties(row).Find(member, true);
      return property == null ? null : property.GetValue(row);
    }
  }

  public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase {
    public bool ImmediatePopup { get; set; }
    public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    public bool ShowHeader { get; set; } = true;
    public bool ShowFooter { get; set; } = true;
    public bool ShowLines { get; set; } = true;
    public BestFitMode BestFitMode { get; set; }
    public SearchMode SearchMode { get; set; }
    public int DropDownRows { get; set; } = 7;
    public int PopupWidth { get; set; }
    public System.Drawing.Size PopupFormMinSize { get; set; }
    public bool PopupSizeable { get; set; } = true;

    /// <summary>Sizes the visible columns to their widest text and returns the width the drop-down needs.</summary>
    public int BestFit() {
      int total = 0;
      var font = System.Windows.Forms.Control.DefaultFont;
      foreach (var column in Columns) {
        if (!column.Visible) continue;
        int width = System.Windows.Forms.TextRenderer.MeasureText(column.Caption ?? string.Empty, font).Width;
        foreach (var row in Rows()) {
          var text = Convert.ToString(Member(row, column.FieldName));
          width = Math.Max(width, System.Windows.Forms.TextRenderer.MeasureText(text ?? string.Empty, font).Width);
        }
        column.Width = width + 6;
        total += column.Width;
      }
      return total;
    }

    /// <summary>Makes one column per property of the data source's items.</summary>
    public void PopulateColumns() {
      Columns.Clear();
      if (DataSource == null) return;
      foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(DataSource)) Columns.Add(new LookUpColumnInfo(property.Name, property.DisplayName));
    }

    /// <summary>Ends the initialisation of settings made before the editor exists (nothing is deferred here).</summary>
    public void ForceInitialize() { }
  }

  public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase {
    XtraGrid.Views.Grid.GridView view;
    public XtraGrid.Views.Grid.GridView View { get { return view ?? (view = new XtraGrid.Views.Grid.GridView()); } }
  }

  public class RepositoryItemCheckEdit : RepositoryItem {
    /// <summary>Raised when the check editor using these settings changes its value.</summary>
    public event EventHandler EditValueChanged;
    internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
    public bool AllowGrayed { get; set; }
    public CheckStyles CheckStyle { get; set; }
    /// <summary>Radio-style editors of one parent with the same index (not -1) check one at a time.</summary>
    public int RadioGroupIndex { get; set; } = -1;
    string caption = string.Empty;
    public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
    public HorzAlignment GlyphAlignment { get; set; }
    /// <summary>How a null value is shown (held only, for 094).</summary>
    public StyleIndeterminate NullStyle { get; set; }
    /// <summary>Whether the focus rectangle covers the whole editor (held only, for 046).</summary>
    public bool FullFocusRect { get; set; }
  }
  public class RepositoryItemPictureEdit : RepositoryItem {
    public System.Drawing.ContentAlignment PictureAlignment { get; set; }
    public PictureSizeMode SizeMode { get; set; }
  }
}

namespace DevExpress.XtraEditors.Mask {
  public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

  public class MaskProperties {
    public MaskType MaskType { get; set; }
    /// <summary>Whether a rejected key beeps (held only, for 094).</summary>
    public bool BeepOnError { get; set; }
    public string EditMask { get; set; } = string.Empty;
    public bool UseMaskAsDisplayFormat { get; set; }
    public bool ShowPlaceHolders { get; set; } = true;
    public bool SaveLiteral { get; set; } = true;
    public bool IgnoreMaskBlank { get; set; } = true;
    public DevExpress.Data.Mask.MaskManager CreateDefaultMaskManager() { return new DevExpress.Data.Mask.MaskManager(MaskType, EditMask); }
  }
}
