// Stand-in for FensaFen.Util (FensaFen framework utilities): the pieces the UI binding code calls — a set, an isolating
// iterator, the framework exception, property descriptors by path, and the per-type list of added property descriptors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace FensaFen.Util {
  /// <summary>
  /// Supplies binding helpers: a HashSet-backed set, an iterator over a snapshot copy, an exception
  /// type, descriptors resolved along a dotted property path, and a per-type list of extra
  /// descriptors. On its first Get for a type, PropertyDescriptorList registers a TypeDescriptor
  /// provider that merges the list into that type's own properties. Any added descriptor whose name
  /// is already in the list or among the type's properties is silently dropped.
  /// </summary>
  public class FensaFenException : Exception {
    public FensaFenException(string message) : base(message) { }
    public FensaFenException(string message, Exception inner) : base(message, inner) { }
  }

  public class Set<T> : ICollection<T> {
    readonly HashSet<T> items = new HashSet<T>();
    public void AddRange(IEnumerable<T> range) { foreach (var item in range) items.Add(item); }
    void ICollection<T>.Add(T item) { items.Add(item); }
    bool ICollection<T>.IsReadOnly { get { return false; } }
    public void CopyTo(T[] array, int index) { items.CopyTo(array, index); }
    public int Count { get { return items.Count; } }
    public bool Add(T item) { return items.Add(item); }
    public bool Remove(T item) { return items.Remove(item); }
    public bool Contains(T item) { return items.Contains(item); }
    public void Clear() { items.Clear(); }
    public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }

  /// <summary>Iterates over a copy of a collection, so that the collection may change during the loop.</summary>
  public class IterIsolate : IEnumerable {
    readonly ArrayList copy;
    public IterIsolate(IEnumerable source) { copy = new ArrayList(); foreach (var o in source) copy.Add(o); }
    public IEnumerator GetEnumerator() { return copy.GetEnumerator(); }
  }

  /// <summary>A list that accepts property descriptors for its items beyond the type's own.</summary>
  public interface IAdaptiveList {
    void AddPropertyDescriptor(PropertyDescriptor descriptor);
  }

  public static class PropertyDescriptorFns {
    /// <summary>The descriptor of a property path ("Customer.Name") on a type; a nested path gives a descriptor named with '_'.</summary>
    public static PropertyDescriptor GetPropertyDescriptor(Type type, string propertyPath) {
      var parts = propertyPath.Split('.');
      var chain = new List<PropertyDescriptor>();
      var current = type;
      foreach (var part in parts) {
        var descriptor = TypeDescriptor.GetProperties(current).Find(part, true);
        if (descriptor == null) throw new ArgumentException("Type " + current + " has no property " + part, "propertyPath");
        chain.Add(descriptor);
        current = descriptor.PropertyType;
      }
      return chain.Count == 1 ? chain[0] : new NestedPropertyDescriptor(propertyPath.Replace('.', '_'), type, chain);
    }

    class NestedPropertyDescriptor : PropertyDescriptor {
      readonly Type componentType;
      readonly List<PropertyDescriptor> chain;
      public NestedPropertyDescriptor(string name, Type componentType, List<PropertyDescriptor> chain) : base(name, null) {
        this.componentType = componentType; this.chain = chain;
      }
      public override Type ComponentType { get { return componentType; } }
      public override Type PropertyType { get { return chain[chain.Count - 1].PropertyType; } }
      public override bool IsReadOnly { get { return chain[chain.Count - 1].IsReadOnly; } }
      public override string DisplayName { get { return chain[chain.Count - 1].DisplayName; } }
      object Owner(object component) {
        for (int i = 0; i < chain.Count - 1 && component != null; i++) component = chain[i].GetValue(component);
        return component;
      }
      public override object GetValue(object component) { var owner = Owner(component); return owner == null ? null : chain[chain.Count - 1].GetValue(owner); }
      public override void SetValue(object component, object value) { var owner = Owner(component); if (owner != null) chain[chain.Count - 1].SetValue(owner, value); }
      public override bool CanResetValue(object component) { return false; }
      public override void ResetValue(object component) { }
      public override bool ShouldSerializeValue(object component) { return false; }
    }
  }

  /// <summary>Property descriptors added to a type (e.g. nested paths shown in a grid); TypeDescriptor reports them with the type's own.</summary>
  public class PropertyDescriptorList : Collection<PropertyDescriptor> {
    static readonly Dictionary<Type, PropertyDescriptorList> msLists = new Dictionary<Type, PropertyDescriptorList>();

    PropertyDescriptorList(Type itemType) { ItemType = itemType; }

    public Type ItemType { get; private set; }

    public static PropertyDescriptorList Get(Type itemType) {
      lock (msLists) {
        PropertyDescriptorList list;
        if (!msLists.TryGetValue(itemType, out list)) {
          list = new PropertyDescriptorList(itemType);
          msLists.Add(itemType, list);
          TypeDescriptor.AddProvider(new Provider(TypeDescriptor.GetProvider(itemType), list), itemType);
        }
        return list;
      }
    }

    public PropertyDescriptor Find(string name) { return this.FirstOrDefault(p => p.Name == name); }

    /// <summary>Adds the descriptor unless the type already has a property of that name.</summary>
    protected override void InsertItem(int index, PropertyDescriptor item) {
      if (Find(item.Name) != null || TypeDescriptor.GetProperties(ItemType).Find(item.Name, false) != null) return;
      base.InsertItem(index, item);
      TypeDescriptor.Refresh(ItemType);
    }

    protected override void RemoveItem(int index) { base.RemoveItem(index); TypeDescriptor.Refresh(ItemType); }

    class Provider : TypeDescriptionProvider {
      readonly PropertyDescriptorList list;
      public Provider(TypeDescriptionProvider parent, PropertyDescriptorList list) : base(parent) { this.list = list; }
      public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) {
        return new Descriptor(base.GetTypeDescriptor(objectType, instance), list);
      }
    }

    class Descriptor : CustomTypeDescriptor {
      readonly PropertyDescriptorList list;
      public Descriptor(ICustomTypeDescriptor parent, PropertyDescriptorList list) : base(parent) { this.list = list; }
      public override PropertyDescriptorCollection GetProperties() { return Merge(base.GetProperties()); }
      public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return Merge(base.GetProperties(attributes)); }
      PropertyDescriptorCollection Merge(PropertyDescriptorCollection own) {
        var all = own.Cast<PropertyDescriptor>().ToList();
        all.AddRange(list.Where(p => own.Find(p.Name, false) == null));
        return new PropertyDescriptorCollection(all.ToArray(), true);
      }
    }
  }
}
