// Stand-in for FensaFen.UI.WinForms (FensaFen WinForms binding framework): the binding manager of stand-alone controls
// (each descriptor binds one control to a property path of the objects of a BindingSource) and the DataGridView
// binding manager of FensaFen.UI.WinForms.DotnetControls (one column per descriptor).
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace FensaFen.UI.WinForms {
  /// <summary>A property path of the bound type shown in one control.</summary>
  public class ControlBindingDescriptor : BindingDescriptor {
    public ControlBindingDescriptor(Control pControl, Type pObjectType, string pPropertyPath)
      : this(pControl, pObjectType, pPropertyPath, null) { }

    public ControlBindingDescriptor(Control pControl, Type pObjectType, string pPropertyPath, IDataConverter pConverter)
      : base(new ViewDescriptor(null, pObjectType, pPropertyPath, pConverter)) {
      Control = pControl;
      mControlType = pControl == null ? null : pControl.GetType();
    }

    /// <summary>A descriptor whose control writes its value back at the given point (on validation or on each change).</summary>
    public ControlBindingDescriptor(Control pControl, Type pObjectType, string pPropertyPath, DataSourceUpdateMode pUpdateMode)
      : this(pControl, pObjectType, pPropertyPath, null, pUpdateMode) { }

    public ControlBindingDescriptor(Control pControl, Type pObjectType, string pPropertyPath, IDataConverter pConverter, DataSourceUpdateMode pUpdateMode)
      : this(pControl, pObjectType, pPropertyPath, pConverter) {
      DataSourceUpdateMode = pUpdateMode;
    }

    public DataSourceUpdateMode DataSourceUpdateMode { get; set; } = DataSourceUpdateMode.OnValidation;

    public Control Control { get; private set; }
    internal FensaFenBinding Binding { get; set; }

    IDataConverter mConverter;
    /// <summary>The converter of the bound value: the one set here, else the view descriptor's.</summary>
    public new IDataConverter DataConverter {
      get { return mConverter ?? base.DataConverter; }
      set { mConverter = value; }
    }

    protected override void RefreshCore() {
      if (Binding != null) Binding.ReadValue();
    }
  }

  /// <summary>The descriptors of a ControlBindingManager; adding one binds its control.</summary>
  public class ControlBindingDescriptorCollection : CollectionBase {
    internal ControlBindingManager Owner { get; set; }

    public ControlBindingDescriptor this[int pIndex] { get { return (ControlBindingDescriptor)List[pIndex]; } }

    /// <summary>Adds (and binds) the descriptor; returns it, so that its converter can be set on.</summary>
    public ControlBindingDescriptor Add(ControlBindingDescriptor pDescriptor) { List.Add(pDescriptor); return pDescriptor; }
    /// <summary>Binds the control to a property path of the manager's bound type.</summary>
    public ControlBindingDescriptor Add(Control pControl, string pPropertyPath) { return Add(new ControlBindingDescriptor(pControl, Owner.BoundType, pPropertyPath)); }
    public ControlBindingDescriptor Add(Control pControl, string pPropertyPath, IDataConverter pConverter) { return Add(new ControlBindingDescriptor(pControl, Owner.BoundType, pPropertyPath, pConverter)); }
    public void AddRange(ControlBindingDescriptor[] pDescriptors) { foreach (var d in pDescriptors) Add(d); }
    /// <summary>Removes (and unbinds) the descriptor.</summary>
    public void Remove(ControlBindingDescriptor pDescriptor) { List.Remove(pDescriptor); }
    /// <summary>Removes the descriptor that binds <paramref name="pControl"/>, if there is one (172's views rebind a control).</summary>
    public void Remove(Control pControl) { var descriptor = Get(pControl); if (descriptor != null) List.Remove(descriptor); }

    /// <summary>The descriptor with the property path (case insensitive), or null.</summary>
    public ControlBindingDescriptor Get(string pPropertyPath) {
      foreach (ControlBindingDescriptor d in List) if (string.Equals(d.PropertyPath, pPropertyPath, StringComparison.OrdinalIgnoreCase)) return d;
      return null;
    }

    /// <summary>The descriptor of the control, or null.</summary>
    public ControlBindingDescriptor Get(Control pControl) {
      foreach (ControlBindingDescriptor d in List) if (d.Control == pControl) return d;
      return null;
    }

    protected override void OnInsertComplete(int index, object value) { if (Owner != null) Owner.DescriptorAdded((ControlBindingDescriptor)value); }
    protected override void OnRemoveComplete(int index, object value) { if (Owner != null) Owner.Unbind((ControlBindingDescriptor)value); }
    protected override void OnClear() { if (Owner != null) foreach (ControlBindingDescriptor d in List) Owner.Unbind(d); }
  }

  /// <summary>Base of the binding managers: the BindingSource whose objects (of BoundType) are bound.</summary>
  public abstract class BindingManager : Component {
    public Type BoundType { get; set; }
    public abstract BindingSource BindingSource { get; set; }
  }

  /// <summary>Binds controls to the current object of a BindingSource through their control binders and converters.</summary>
  public class ControlBindingManager : BindingManager, ISupportInitialize {
    ControlBindingDescriptorCollection mDescriptors;
    BindingSource mBindingSource;
    bool mInitializing;

    public ControlBindingManager() { }
    public ControlBindingManager(IContainer pContainer) : this() { pContainer.Add(this); }

    public ControlBindingDescriptorCollection Descriptors {
      get { return mDescriptors ?? (mDescriptors = new ControlBindingDescriptorCollection { Owner = this }); }
    }

    public override BindingSource BindingSource {
      get { return mBindingSource ?? (mBindingSource = new BindingSource()); }
      set {
        foreach (ControlBindingDescriptor d in Descriptors) Unbind(d);
        mBindingSource = value;
        if (!mInitializing) BindAll();
      }
    }

    /// <summary>The currency manager of the binding source (its position is the bound object).</summary>
    public CurrencyManager CurrencyManager { get { return BindingSource.CurrencyManager; } }

    public object DataSource {
      get { return BindingSource.DataSource; }
      set { BindingSource.DataSource = value; }
    }

    internal void DescriptorAdded(ControlBindingDescriptor pDescriptor) { if (!mInitializing) Bind(pDescriptor); }

    void BindAll() { foreach (ControlBindingDescriptor d in Descriptors) Bind(d); }

    /// <summary>Binds the control's binding property (as its binder names it, else Text) to the property path.</summary>
    void Bind(ControlBindingDescriptor pDescriptor) {
      var control = pDescriptor.Control;
      if (control == null || pDescriptor.Binding != null) return;
      var binder = ControlBinderMap.Instance.GetBinder(control.GetType()) as ControlDataBinder;
      var propertyName = binder != null ? binder.BindingPropertyName : (control is CheckBox ? "Checked" : "Text");
      // a later descriptor of the same control property takes the place of the earlier one (as a designer binding redone in code)
      foreach (ControlBindingDescriptor other in Descriptors) if (other != pDescriptor && other.Control == control && other.Binding != null && other.Binding.PropertyName == propertyName) Unbind(other);
      if (binder != null) binder.InitializeControl(control, pDescriptor.ViewDescriptor);
      else control.Enabled = pDescriptor.DataConverter.Editability != Editability.Disabled;
      var binding = new FensaFenBinding(propertyName, BindingSource, pDescriptor.PropertyPath, pDescriptor);
      var converter = pDescriptor.DataConverter;
      var targetType = control.GetType().GetProperty(propertyName) == null ? typeof(object) : control.GetType().GetProperty(propertyName).PropertyType;
      binding.Format += (s, e) => { if (converter.CanFormat) e.Value = converter.Format(targetType, e.Value); };
      binding.Parse += (s, e) => { e.Value = converter.Parse(pDescriptor.ViewDescriptor.PropertyDescriptor.PropertyType, e.Value); };
      binding.DataSourceUpdateMode = pDescriptor.DataSourceUpdateMode;
      if (!converter.IsEditable) binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
      control.DataBindings.Add(binding);
      pDescriptor.Binding = binding;
    }

    internal void Unbind(ControlBindingDescriptor pDescriptor) {
      if (pDescriptor.Binding == null) return;
      var binder = ControlBinderMap.Instance.GetBinder(pDescriptor.Control.GetType()) as ControlDataBinder;
      if (binder != null) binder.UnInitializeControl(pDescriptor.Control);
      pDescriptor.Control.DataBindings.Remove(pDescriptor.Binding);
      pDescriptor.Binding = null;
    }

    public void BeginInit() { mInitializing = true; }
    public void EndInit() {
      mInitializing = false;
      if (!DesignMode) BindAll();
    }
  }
}

namespace FensaFen.UI.WinForms.DotnetControls {
  /// <summary>A column of a DataGridView showing one property path of the bound type.</summary>
  public class DataGridViewBindingDescriptor : GridBindingDescriptor {
    public DataGridViewBindingDescriptor(string pCaption, Type pObjectType, string pPropertyPath, Type pColumnType)
      : base(new ViewDescriptor(pCaption, pObjectType, pPropertyPath, null)) {
      mControlType = pColumnType;
    }
    public DataGridViewBindingDescriptor(string pCaption, Type pObjectType, string pPropertyPath, IDataConverter pConverter, Type pColumnType)
      : base(new ViewDescriptor(pCaption, pObjectType, pPropertyPath, pConverter)) {
      mControlType = pColumnType;
    }

    internal DataGridViewColumn Column { get; set; }

    protected override void RefreshCore() {
      if (Column != null && Column.DataGridView != null) Column.DataGridView.InvalidateColumn(Column.Index);
    }
  }

  public class DataGridViewBindingDescriptorCollection : BindingDescriptorCollection {
    public int Add(DataGridViewBindingDescriptor pDescriptor) { return List.Add(pDescriptor); }
    protected override Type CollectionType { get { return typeof(DataGridViewBindingDescriptor); } }
  }

  /// <summary>Binds a DataGridView to the manager's BindingSource: one column of the descriptor's column type per descriptor.</summary>
  public class DataGridViewBindingManager : GridBindingManager {
    DataGridView mDataGridView;

    public DataGridViewBindingManager() { }
    public DataGridViewBindingManager(IContainer pContainer) : base(pContainer) { }

    public DataGridView DataGridView {
      get { return mDataGridView; }
      set {
        mDataGridView = value;
        if (value != null) { value.AutoGenerateColumns = false; value.DataSource = BindingSource; }
      }
    }

    public override Control BoundControl { get { return mDataGridView; } }

    public new DataGridViewBindingDescriptorCollection Descriptors { get { return (DataGridViewBindingDescriptorCollection)base.Descriptors; } }

    protected override BindingDescriptorCollection CreateBindingDescriptorCollection() { return new DataGridViewBindingDescriptorCollection(); }

    protected override void OnBindingSourceChanged() { if (mDataGridView != null) mDataGridView.DataSource = BindingSource; }

    protected override void BindCore(BindingDescriptor pDescriptor) {
      var descriptor = (DataGridViewBindingDescriptor)pDescriptor;
      if (mDataGridView == null || descriptor.Column != null) return;
      var column = (DataGridViewColumn)Activator.CreateInstance(descriptor.ControlType ?? typeof(DataGridViewTextBoxColumn));
      column.HeaderText = descriptor.ViewDescriptor.DisplayName;
      column.DataPropertyName = descriptor.PropertyPath;
      column.ReadOnly = !descriptor.DataConverter.IsEditable;
      mDataGridView.Columns.Add(column);
      descriptor.Column = column;
    }

    protected override void UnbindCore(BindingDescriptor pDescriptor) {
      var descriptor = (DataGridViewBindingDescriptor)pDescriptor;
      if (descriptor.Column == null) return;
      if (descriptor.Column.DataGridView != null) descriptor.Column.DataGridView.Columns.Remove(descriptor.Column);
      descriptor.Column = null;
    }
  }
}
