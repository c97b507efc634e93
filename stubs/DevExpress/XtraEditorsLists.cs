// Stand-in for DevExpress.XtraEditors (DevExpress editors): the radio group, the panel, the checked list box and the
// accessibility objects of the editors, as the WinForms controls and objects they are closest to.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
  /// <summary>An editor whose edit value is the value of the chosen radio button.</summary>
  public class RadioGroup : BaseEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
    public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

    /// <summary>The index of the item whose value is the edit value (-1 when none); setting it chooses that item's value.</summary>
    public int SelectedIndex {
      get {
        for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i;
        return -1;
      }
      set { EditValue = value < 0 ? null : Properties.Items[value].Value; }
    }

    /// <summary>Raised when the edit value, and so the chosen item, changes.</summary>
    public event System.EventHandler SelectedIndexChanged;
    protected override void OnEditValueChanged(System.EventArgs e) {
      base.OnEditValueChanged(e);
      SelectedIndexChanged?.Invoke(this, e);
    }
  }

  public class PanelControl : Panel, System.ComponentModel.ISupportInitialize {
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }
    /// <summary>The designer's initialisation calls (for 094; nothing is deferred).</summary>
    public void BeginInit() { }
    public void EndInit() { }
    public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>The panel's border: a line for the simple and flat styles, none for NoBorder.</summary>
    public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle {
      get { return borderStyle; }
      set { borderStyle = value; base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
    }
    DevExpress.XtraEditors.Controls.BorderStyles borderStyle;
  }

  /// <summary>A checked list over the WinForms CheckedListBox; each item holds its value, text and check state.</summary>
  public class CheckedListBoxControl : CheckedListBox {
    public CheckedListBoxControl() { Items = new CheckedListBoxItemCollection(this); }

    public new CheckedListBoxItemCollection Items { get; private set; }

    /// <summary>Raised after an item's check state has changed.</summary>
    public new event Controls.ItemCheckEventHandler ItemCheck;

    public void UnCheckAll() {
      for (int i = 0; i < Items.Count; i++) SetItemCheckState(i, CheckState.Unchecked);
    }

    protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice) {
      base.OnItemCheck(ice);
      Items[ice.Index].CheckState = ice.NewValue;
      ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
    }

    /// <summary>The data item shown at the index, or null past the end (236's account information editor walks them so).</summary>
    public object GetItem(int index) { return index >= 0 && index < base.Items.Count ? base.Items[index] : null; }
    /// <summary>The ValueMember value of the item at the index.</summary>
    public object GetItemValue(int index) { var item = GetItem(index); return item == null ? null : FilterItemOnProperty(item, ValueMember); }
    /// <summary>Writes the ValueMember value of the item at the index.</summary>
    public void SetItemValue(object value, int index) {
      var item = GetItem(index);
      var property = item == null || string.IsNullOrEmpty(ValueMember) ? null : System.ComponentModel.TypeDescriptor.GetProperties(item)[ValueMember];
      if (property != null) property.SetValue(item, value);
    }

    internal void AddBaseItem(int index, CheckedListBoxItem item) { base.Items.Insert(index, item); SetItemCheckState(index, item.CheckState); }
    internal void RemoveBaseItem(int index) { base.Items.RemoveAt(index); }
    internal void ClearBaseItems() { base.Items.Clear(); }
  }
}

namespace DevExpress.XtraEditors.Controls {
  public class CheckedListBoxItem {
    public object Value { get; set; }
    public string Description { get; set; }
    public CheckState CheckState { get; set; }
    public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
  }

  /// <summary>The items of a CheckedListBoxControl, kept in step with the list box's own items.</summary>
  public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem> {
    readonly CheckedListBoxControl owner;
    internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
    protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); owner.AddBaseItem(index, item); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); owner.RemoveBaseItem(index); }
    protected override void ClearItems() { base.ClearItems(); owner.ClearBaseItems(); }
  }

  public class ItemCheckEventArgs : System.EventArgs {
    public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
    public int Index { get; private set; }
    public CheckState State { get; private set; }
  }
  public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

  public class RadioGroupItem {
    public RadioGroupItem(object value, string description) { Value = value; Description = description; }
    public object Value { get; set; }
    public string Description { get; set; }
  }

  public class RadioGroupItemCollection : Collection<RadioGroupItem> {
    public void AddRange(RadioGroupItem[] items) { foreach (var item in items) Add(item); }
  }
}

namespace DevExpress.XtraEditors.Repository {
  public class RepositoryItemRadioGroup : RepositoryItem {
    public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
  }
}

namespace DevExpress.Accessibility {
  /// <summary>The accessibility object of a DevExpress control: what screen readers are told about it.</summary>
  public class BaseAccessible {
    protected virtual AccessibleStates GetState() { return AccessibleStates.None; }
  }

  /// <summary>The accessibility object of a text editor; its state says read-only when the editor is.</summary>
  public class TextAccessible : BaseAccessible {
    readonly RepositoryItemTextEdit item;
    public TextAccessible(RepositoryItemTextEdit item) { this.item = item; }
    protected Control Edit { get { return item.OwnerEdit; } }
    protected AccessibleStates UpdateReadonlyState(AccessibleStates state) {
      return item.ReadOnly ? state | AccessibleStates.ReadOnly : state;
    }
  }
}
