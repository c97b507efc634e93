// Stand-in for DevExpress.XtraEditors (DevExpress editors): each editor is a WinForms control holding an edit value,
// shown through its repository item and an inner WinForms control; look-and-feel is not rebuilt.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
  /// <summary>Base editor: an edit value, its settings (Properties), and EditValueChanged for data binding.</summary>
  public class BaseEdit : Control {
    RepositoryItem properties;
    object editValue;

    protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
    /// <summary>The hint text the form's tooltip shows for the editor (236's scheduled report view sets it).</summary>
    public string ToolTip { get; set; }
    /// <summary>The name of the editor kind (as its settings name it).</summary>
    public virtual string EditorTypeName { get { return Properties.EditorTypeName; } }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public RepositoryItem Properties {
      get {
        if (properties == null) {
          properties = CreateRepositoryItem();
          properties.SetOwner(this);
        }
        return properties;
      }
    }

    [Bindable(true)]
    public virtual object EditValue {
      get { return editValue; }
      set {
        if (Equals(editValue, value)) return;
        editValue = value;
        OnEditValueChanged(EventArgs.Empty);
      }
    }

    public event EventHandler EditValueChanged;

    /// <summary>The error shown beside the editor (none when empty).</summary>
    public string ErrorText { get { return errorText; } set { errorText = value ?? string.Empty; ErrorTextChanged(); } }
    public System.Drawing.Image ErrorIcon { get; set; }
    string errorText = string.Empty;
    ErrorProvider errorProvider;
    void ErrorTextChanged() {
      if (errorProvider == null && errorText.Length == 0) return;
      if (errorProvider == null) errorProvider = new ErrorProvider();
      errorProvider.SetError(this, errorText);
    }
    public BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

    protected virtual void OnEditValueChanged(EventArgs e) {
      RefreshDisplay();
      EditValueChanged?.Invoke(this, e);
      Properties.RaiseEditValueChanged(this);
      OnTextChanged(EventArgs.Empty);
    }

    /// <summary>The text shown for the edit value.</summary>
    [Bindable(false)]
    public override string Text {
      get { return Properties.GetDisplayText(EditValue); }
      set { EditValue = Properties.ParseEditValueCore(value); }
    }

    /// <summary>Shows the edit value and settings in the inner control.</summary>
    protected internal virtual void RefreshDisplay() { }

    /// <summary>The editor's accessibility object.</summary>
    protected virtual DevExpress.Accessibility.BaseAccessible CreateAccessibleInstance() { return new DevExpress.Accessibility.BaseAccessible(); }

    protected override void OnEnter(EventArgs e) { base.OnEnter(e); Properties.RaiseEnter(this); }
    protected override void OnLeave(EventArgs e) { base.OnLeave(e); Properties.RaiseLeave(this); }
    protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Properties.RaiseKeyDown(this, e); }
    protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); Properties.RaiseKeyPress(this, e); }
    /// <summary>The bar manager whose menus the editor uses.</summary>
    public object MenuManager { get; set; }
    /// <summary>Whether a layout control sizes the editor to its content.</summary>
    public bool AutoSizeInLayoutControl { get; set; }
    /// <summary>The editor's layout (its bounds and text areas).</summary>
    public virtual DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo GetViewInfo() { return new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo(); }

    /// <summary>Handles the key as if it were pressed in the editor (Tab moves the focus on, Shift+Tab back).</summary>
    public void SendKey(KeyEventArgs e) {
      OnKeyDown(e);
      if (!e.Handled && e.KeyCode == Keys.Tab && Parent != null) Parent.SelectNextControl(this, !e.Shift, true, true, true);
    }

    protected override void OnValidating(CancelEventArgs e) {
      base.OnValidating(e);
      if (!e.Cancel) Properties.RaiseValidating(this, e);
    }
  }

  /// <summary>Text editor over a TextBox: typing parses into the edit value, the edit value is shown formatted.</summary>
  public class TextEdit : BaseEdit {
    readonly TextBoxMaskBox box = new TextBoxMaskBox { Dock = DockStyle.Fill };
    bool updating;

    public TextEdit() {
      Controls.Add(box);
      box.TextChanged += delegate {
        if (updating) return;
        updating = true;
        try { EditValue = Properties.ParseEditValueCore(box.Text); } finally { updating = false; }
      };
    }

    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
    public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

    public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
    public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
    public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
    /// <summary>The inner text box.</summary>
    public TextBoxMaskBox MaskBox { get { return box; } }
    /// <summary>Selects the whole text of the editor.</summary>
    public new void SelectAll() { box.SelectAll(); }

    protected internal override void RefreshDisplay() {
      box.PasswordChar = Properties.PasswordChar;
      box.ReadOnly = Properties.ReadOnly;
      box.Enabled = Properties.Enabled;
      box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
      box.CharacterCasing = Properties.CharacterCasing;
      if (updating) return;
      updating = true;
      try { box.Text = Text; } finally { updating = false; }
    }
  }

  public class MemoEdit : TextEdit {
    /// <summary>The text as lines.</summary>
    public string[] Lines {
      get { return (Text ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); }
      set { EditValue = value == null ? null : string.Join(Environment.NewLine, value); }
    }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
    public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    /// <summary>Raised before the edit value changes (for 204); a handler may cancel the change or replace the new value.</summary>
    public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;
    public override object EditValue {
      get { return base.EditValue; }
      set {
        var e = new DevExpress.XtraEditors.Controls.ChangingEventArgs(base.EditValue, value);
        EditValueChanging?.Invoke(this, e);
        if (!e.Cancel) base.EditValue = e.NewValue;
      }
    }
    /// <summary>Selects the whole text / copies the selection to the clipboard (for 141).</summary>
    public void SelectAll() { MaskBox.SelectAll(); }
    public void Copy() { MaskBox.Copy(); }
    public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo GetViewInfo() { return new DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo(this); }
  }

  public class ButtonEdit : TextEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
    public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

    /// <summary>Presses one of the editor's buttons, raising ButtonPressed.</summary>
    public void PerformClick(EditorButton button) { Properties.RaiseButtonPressed(this, button); }

    public event ButtonPressedEventHandler ButtonPressed {
      add { Properties.ButtonPressed += value; }
      remove { Properties.ButtonPressed -= value; }
    }

    /// <summary>Raised, like ButtonPressed, when one of the editor's buttons is pressed.</summary>
    public event ButtonPressedEventHandler ButtonClick {
      add { Properties.ButtonPressed += value; }
      remove { Properties.ButtonPressed -= value; }
    }
  }

  public class PopupBaseEdit : ButtonEdit {
    /// <summary>The form the drop-down shows in; an editor that opens its own dialog instead gives null.</summary>
    protected virtual DevExpress.XtraEditors.Popup.PopupBaseForm CreatePopupForm() { return new DevExpress.XtraEditors.Popup.PopupBaseForm(); }
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
    public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

    /// <summary>Raised when the drop-down has opened.</summary>
    public event EventHandler Popup;
    protected void RaisePopup() { IsPopupOpen = true; Popup?.Invoke(this, EventArgs.Empty); }
    /// <summary>Whether the drop-down is open.</summary>
    public bool IsPopupOpen { get; private set; }

    public event CloseUpEventHandler CloseUp;

    /// <summary>Raised before the drop-down opens; Cancel keeps it closed.</summary>
    public event System.ComponentModel.CancelEventHandler QueryPopUp;
    /// <summary>Opens the drop-down (an editor with its own list shows it), unless a QueryPopUp handler cancels it.</summary>
    public virtual void ShowPopup() { var e = new System.ComponentModel.CancelEventArgs(); QueryPopUp?.Invoke(this, e); if (!e.Cancel) RaisePopup(); }
    /// <summary>Closes the drop-down with nothing chosen.</summary>
    public void ClosePopup() { ClosePopup(null); }
    /// <summary>Closes the drop-down, dropping what was chosen in it (the edit value stays).</summary>
    public void CancelPopup() { ClosePopup(null); }
    /// <summary>Closes the drop-down with <paramref name="value"/> chosen (null when nothing was chosen).</summary>
    public void ClosePopup(object value) {
      IsPopupOpen = false;
      var e = new CloseUpEventArgs(value);
      Properties.RaiseCloseUp(this, e);
      CloseUp?.Invoke(this, e);
      if (e.AcceptValue && e.Value != null) EditValue = e.Value;
    }
  }

  public class DateEdit : PopupBaseEdit, DevExpress.Utils.Win.IPopupControl {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
    public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

    DevExpress.XtraEditors.Popup.PopupDateEditForm popupForm;
    Form DevExpress.Utils.Win.IPopupControl.PopupWindow { get { return popupForm; } }
    /// <summary>The edit value as a date (DateTime.MinValue when there is none).</summary>
    public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
    public event EventHandler DateTimeChanged;
    protected override void OnEditValueChanged(EventArgs e) { base.OnEditValueChanged(e); DateTimeChanged?.Invoke(this, e); }
    /// <summary>Opens the calendar drop-down on the edit value; choosing a date closes it with that date.</summary>
    public override void ShowPopup() {
      popupForm = new DevExpress.XtraEditors.Popup.PopupDateEditForm { StartPosition = FormStartPosition.Manual, Location = PointToScreen(new System.Drawing.Point(0, Height)) };
      if (EditValue is DateTime) popupForm.Calendar.SetDate((DateTime)EditValue);
      popupForm.Calendar.DateSelected += (sender, e) => { popupForm.Close(); ClosePopup(e.Start); };
      popupForm.Show(FindForm());
      RaisePopup();
    }
  }
  public class CalcEdit : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
    public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }
  }
  public class ColorEdit : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }
  }
  public class PopupContainerEdit : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
    public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
  }
  public class ImageEdit : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageEdit(); }
    public new RepositoryItemImageEdit Properties { get { return (RepositoryItemImageEdit)base.Properties; } }
  }
  public class MemoExEdit : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoExEdit(); }
    public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }
  }
  public class ComboBoxEdit : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
    /// <summary>Opens the list of Properties.Items below the editor; choosing one closes it with that item.</summary>
    public override void ShowPopup() {
      var strip = new ContextMenuStrip();
      int index = 0;
      foreach (var item in Properties.Items) { var chosen = item; var menuItem = strip.Items.Add(Convert.ToString(item), null, delegate { ClosePopup(chosen); }); RaiseDrawItem(menuItem, item, index++); }
      strip.Show(this, new System.Drawing.Point(0, Height));
      RaisePopup();
    }
    public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
    /// <summary>Raised for each item of the popup list as it is made (for 129): a handler may set the font of the item's PaintAppearance.</summary>
    public event ListBoxDrawItemEventHandler DrawItem;
    void RaiseDrawItem(ToolStripItem menuItem, object item, int index) {
      if (DrawItem == null) return;
      var e = new ListBoxDrawItemEventArgs(item, index, menuItem.Font);
      DrawItem(this, e);
      if (e.ItemInfo.PaintAppearance.Font != null) menuItem.Font = e.ItemInfo.PaintAppearance.Font;
    }
    /// <summary>Raised before the edit value changes (for 172's CPC boxes); a handler may cancel the change or replace the new value.</summary>
    public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;
    public override object EditValue {
      get { return base.EditValue; }
      set {
        var e = new DevExpress.XtraEditors.Controls.ChangingEventArgs(base.EditValue, value);
        EditValueChanging?.Invoke(this, e);
        if (!e.Cancel) base.EditValue = e.NewValue;
      }
    }
    /// <summary>The item of Properties.Items that is the edit value (null when the value is none of them); setting one makes it the edit value.</summary>
    public object SelectedItem {
      get { return Properties.Items.Contains(EditValue) ? EditValue : null; }
      set { EditValue = value; }
    }

    /// <summary>Index of the edit value among the items; -1 when it is none of them.</summary>
    public int SelectedIndex {
      get { return Properties.Items.IndexOf(EditValue); }
      set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
    }
    public event EventHandler SelectedIndexChanged;
    /// <summary>Raised with SelectedIndexChanged, when the edit value changes (for 141).</summary>
    public event EventHandler SelectedValueChanged;
    protected override void OnEditValueChanged(EventArgs e) { base.OnEditValueChanged(e); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); }
  }
  /// <summary>An item of a list being drawn (for 129): the item, its index and how it is painted.</summary>
  public class ListBoxDrawItemEventArgs : EventArgs {
    public ListBoxDrawItemEventArgs(object item, int index, System.Drawing.Font font) { Item = item; Index = index; ItemInfo = new ViewInfo.BaseListBoxViewInfo.ItemInfo(); ItemInfo.PaintAppearance.Font = font; }
    public object Item { get; private set; }
    public int Index { get; private set; }
    public bool Handled { get; set; }
    internal ViewInfo.BaseListBoxViewInfo.ItemInfo ItemInfo { get; private set; }
    public object GetItemInfo() { return ItemInfo; }
  }
  public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

  public class ImageComboBoxEdit : ComboBoxEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
    public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
  }
  public class LookUpEditBase : PopupBaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
  }
  public class LookUpEdit : LookUpEditBase {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
    public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    /// <summary>The index of the edited item in the list (-1: none); setting it edits that item's value.</summary>
    public int ItemIndex { get { return Properties.IndexOf(EditValue); } set { EditValue = Properties.ValueAt(value); } }
  }
  public class GridLookUpEdit : LookUpEditBase {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
    public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
  }
  public class SpinEdit : ButtonEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
    public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
  }
  public class TimeEdit : ButtonEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
    public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
  }

  /// <summary>Check editor over a CheckBox; the edit value is true, false or null (grayed).</summary>
  public class CheckEdit : BaseEdit {
    readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };
    bool updating;

    public CheckEdit() {
      Controls.Add(box);
      box.CheckStateChanged += delegate {
        if (updating) return;
        updating = true;
        try { CheckState = box.CheckState; } finally { updating = false; }
      };
    }

    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
    public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

    [Bindable(true)]
    public CheckState CheckState {
      get { return EditValue is bool ? ((bool)EditValue ? CheckState.Checked : CheckState.Unchecked) : (Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked); }
      set { EditValue = value == CheckState.Indeterminate ? (Properties.AllowGrayed ? null : (object)false) : (object)(value == CheckState.Checked); }
    }
    public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
    public event EventHandler CheckStateChanged;
    public event EventHandler CheckedChanged;

    /// <summary>Raises the change events; a checked radio-style editor unchecks the others of its RadioGroupIndex in the same parent.</summary>
    protected override void OnEditValueChanged(EventArgs e) {
      base.OnEditValueChanged(e);
      CheckStateChanged?.Invoke(this, e);
      CheckedChanged?.Invoke(this, e);
      Properties.RaiseEditValueChanged(this);
      if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null) {
        foreach (Control sibling in Parent.Controls) {
          var other = sibling as CheckEdit;
          if (other != null && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
        }
      }
    }

    protected internal override void RefreshDisplay() {
      box.ThreeState = Properties.AllowGrayed;
      box.Text = Properties.Caption;
      box.Enabled = Properties.Enabled && !Properties.ReadOnly;
      if (updating) return;
      updating = true;
      try { box.CheckState = CheckState; } finally { updating = false; }
    }
  }

  public class PictureEdit : BaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
    public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

    /// <summary>The picture: the edit value as an image.</summary>
    public System.Drawing.Image Image { get { return EditValue as System.Drawing.Image; } set { EditValue = value; } }
    public event EventHandler ImageChanged;

    protected override void OnEditValueChanged(EventArgs e) {
      base.OnEditValueChanged(e);
      ImageChanged?.Invoke(this, e);
    }
  }

  public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
  public enum LineLocation { Default, Center, Top, Bottom, Left, Right }
  public enum LabelLineOrientation { Default, Horizontal, Vertical }

  public class LabelControl : Label {
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>The label's line (for 094's designer files; held only, the label paints no line).</summary>
    public bool LineVisible { get; set; }
    public System.Drawing.Color LineColor { get; set; }
    public LineLocation LineLocation { get; set; }
    public LabelLineOrientation LineOrientation { get; set; }
    public bool AllowHtmlString { get; set; }
    LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
    public LabelAutoSizeMode AutoSizeMode {
      get { return autoSizeMode; }
      set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
    }
  }

  /// <summary>Filter editor: holds a filter string and the criterion parsed from it.</summary>
  public class FilterControl : Control {
    public string FilterString { get; set; }
    /// <summary>The columns the user may filter on.</summary>
    public DevExpress.XtraEditors.Filtering.FilterColumnCollection FilterColumns { get; private set; } = new DevExpress.XtraEditors.Filtering.FilterColumnCollection();
    public void SetFilterColumnsCollection(DevExpress.XtraEditors.Filtering.FilterColumnCollection columns) { FilterColumns = columns; }
    public CriteriaOperator FilterCriteria {
      get { return CriteriaOperator.Parse(FilterString); }
      set { FilterString = CriteriaOperator.ToString(value); }
    }
  }
}

namespace DevExpress.XtraEditors.Filtering {
  /// <summary>Columns offered by a filter editor.</summary>
  public class FilterColumnCollection : System.Collections.ObjectModel.Collection<FilterColumn> { }
}
