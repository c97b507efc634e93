// Stand-in for FensaFen.UI.WinForms (FensaFen WinForms binding framework): control binders, control configurators,
// binding descriptors and their collection, and the grid binding manager base that binds descriptors to a grid.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using FensaFen.UI;

namespace FensaFen.UI.WinForms {
  /// <summary>Binder of a stand-alone control: which control property is bound and how the control is set up.</summary>
  public abstract class ControlDataBinder : DataBinder {
    public virtual string BindingPropertyName { get { return "Text"; } }
    public override UIDataBinderMap BinderMap { get { return ControlBinderMap.Instance; } }

    public virtual void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      SetControlEditability(pControl, pDescriptor.DataConverter.Editability);
    }

    public virtual void UnInitializeControl(Control pControl) { }

    protected virtual void SetControlEditability(Control pControl, Editability pEditability) {
      pControl.Enabled = pEditability != Editability.Disabled;
    }

    /// <summary>True when the control's binding property is already bound by FensaFen.</summary>
    protected bool AlreadyBound(Control pControl) {
      foreach (Binding binding in pControl.DataBindings) {
        if (binding is FensaFenBinding && binding.PropertyName == BindingPropertyName) return true;
      }
      return false;
    }
  }

  /// <summary>The control binders of every loaded assembly.</summary>
  public class ControlBinderMap : UIDataBinderMap {
    ControlBinderMap() {
      foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
        if (assembly.IsDynamic) continue;
        try { UpdateMap(assembly, typeof(ControlDataBinder)); } catch (System.Reflection.ReflectionTypeLoadException) { }
      }
    }
    static readonly ControlBinderMap msInstance = new ControlBinderMap();
    public static ControlBinderMap Instance { get { return msInstance; } }
  }

  /// <summary>Resets controls to their defaults when they are bound.</summary>
  public class BaseControlConfigurator {
    public virtual bool CanConfigureControl(Type pControlType) { return typeof(Control).IsAssignableFrom(pControlType); }
    public virtual bool IsListControlType(Type pControlType) { return typeof(ListControl).IsAssignableFrom(pControlType); }
    public virtual void ConfigureControl(Control pControl, Type pDataType) { }
    public virtual IList GetAssemblyReferenceNames(Type pControlType) { return new ArrayList { "System", "System.Windows.Forms", "FensaFen" }; }
    public virtual Type PreferredLabelType { get { return typeof(Label); } }
    public virtual void ConfigureLabel(Control pLabel) { }
  }

  /// <summary>A WinForms binding made by FensaFen from a binding descriptor.</summary>
  public class FensaFenBinding : Binding {
    public FensaFenBinding(string propertyName, object dataSource, string dataMember, BindingDescriptor bindingDescriptor)
      : base(propertyName, dataSource, dataMember, true) {
      BindingDescriptor = bindingDescriptor;
    }
    public BindingDescriptor BindingDescriptor { get; private set; }
  }

  /// <summary>A property bound to a control (or grid column) of a given control type (a component, as the designer holds it).</summary>
  public abstract class BindingDescriptor : Component {
    protected Type mControlType;

    protected BindingDescriptor(ViewDescriptor pViewDescriptor) { ViewDescriptor = pViewDescriptor; }

    public ViewDescriptor ViewDescriptor { get; private set; }
    public IDataConverter DataConverter { get { return ViewDescriptor.DataConverter; } }
    public Type ControlType { get { return mControlType; } }
    public string PropertyPath { get { return ViewDescriptor.PropertyPath; } }
    public string BindingName { get { return ViewDescriptor.BindingName; } }

    public void Refresh() { RefreshCore(); }
    protected abstract void RefreshCore();
  }

  public abstract class GridBindingDescriptor : BindingDescriptor {
    protected GridBindingDescriptor(ViewDescriptor pViewDescriptor) : base(pViewDescriptor) { }
  }

  /// <summary>The descriptors of a manager; adding or removing one binds or unbinds it.</summary>
  public abstract class BindingDescriptorCollection : CollectionBase {
    internal GridBindingManager Owner { get; set; }

    public Type BoundType { get { return Owner == null ? null : Owner.BoundType; } }

    public BindingDescriptor this[int pIndex] { get { return (BindingDescriptor)List[pIndex]; } }

    /// <summary>The descriptor with the property path (case insensitive), or null.</summary>
    public BindingDescriptor Get(string pPropertyPath) {
      foreach (BindingDescriptor d in List) if (string.Equals(d.PropertyPath, pPropertyPath, StringComparison.OrdinalIgnoreCase)) return d;
      return null;
    }

    /// <summary>The index of the descriptor with the binding name, or -1.</summary>
    public int IndexOfBindingName(string pBindingName) {
      for (var i = 0; i < List.Count; i++) if (((BindingDescriptor)List[i]).BindingName == pBindingName) return i;
      return -1;
    }

    public BindingDescriptor GetByBindingName(string pBindingName) {
      foreach (BindingDescriptor d in List) if (d.BindingName == pBindingName) return d;
      return null;
    }

    protected virtual Type CollectionType { get { return typeof(BindingDescriptor); } }

    protected override void OnValidate(object value) {
      base.OnValidate(value);
      if (!CollectionType.IsInstanceOfType(value)) throw new ArgumentException("Only " + CollectionType.Name + " items belong in this collection.");
    }
    protected override void OnInsertComplete(int index, object value) { if (Owner != null) Owner.DescriptorAdded((BindingDescriptor)value); }
    protected override void OnRemoveComplete(int index, object value) { if (Owner != null) Owner.DescriptorRemoved((BindingDescriptor)value); }
    protected override void OnClear() { if (Owner != null) foreach (BindingDescriptor d in List) Owner.DescriptorRemoved(d); }
  }

  /// <summary>Binds a grid to a BindingSource, one column per descriptor.</summary>
  public abstract class GridBindingManager : Component, ISupportInitialize {
    BindingDescriptorCollection mDescriptors;
    BindingSource mBindingSource = new BindingSource();
    Type mBoundType;
    bool mInitializing;

    protected GridBindingManager() { }
    protected GridBindingManager(IContainer pContainer) : this() { pContainer.Add(this); }

    public BindingDescriptorCollection Descriptors {
      get {
        if (mDescriptors == null) { mDescriptors = CreateBindingDescriptorCollection(); mDescriptors.Owner = this; }
        return mDescriptors;
      }
    }

    public abstract Control BoundControl { get; }

    /// <summary>The type of the bound items: as set, else the item type of the data source.</summary>
    public Type BoundType {
      get { return mBoundType ?? (mBindingSource.DataSource == null ? null : ListBindingHelper.GetListItemType(mBindingSource.DataSource, mBindingSource.DataMember)); }
      set { mBoundType = value; }
    }

    public BindingSource BindingSource {
      get { return mBindingSource; }
      set { mBindingSource = value ?? new BindingSource(); OnBindingSourceChanged(); }
    }

    public object DataSource {
      get { return mBindingSource.DataSource; }
      set { mBindingSource.DataSource = value; OnDataSourceChanged(); }
    }

    public bool SuspendBinding { get; set; }
    protected bool IsDesignMode { get { return DesignMode; } }

    protected abstract BindingDescriptorCollection CreateBindingDescriptorCollection();
    protected abstract void BindCore(BindingDescriptor pDescriptor);
    protected abstract void UnbindCore(BindingDescriptor pDescriptor);

    protected virtual void BindAll() {
      foreach (BindingDescriptor d in Descriptors) BindCore(d);
    }

    internal void DescriptorAdded(BindingDescriptor pDescriptor) { if (!SuspendBinding && !mInitializing) BindCore(pDescriptor); }
    internal void DescriptorRemoved(BindingDescriptor pDescriptor) { UnbindCore(pDescriptor); }

    protected virtual void OnBindingSourceChanged() { }
    protected virtual void OnDataSourceChanged() { }

    public virtual void BeginInit() { mInitializing = true; }
    public virtual void EndInit() {
      mInitializing = false;
      if (!SuspendBinding && !DesignMode) BindAll();
    }
  }
}
