// Stand-in for FensaFen.Util.AdaptiveList (FensaFen util): a view of a list as a list of a given item type, to which property
// descriptors beyond the type's own may be added (IAdaptiveList); bound controls see the type's properties and the added ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace FensaFen.Util {
  public class AdaptiveList : IList, ITypedList, IAdaptiveList {
    readonly IList list;
    readonly Type itemType;
    readonly List<PropertyDescriptor> added = new List<PropertyDescriptor>();

    AdaptiveList(IList list, Type itemType) { this.list = list; this.itemType = itemType; }

    /// <summary>The list <paramref name="list"/> seen as a list of <paramref name="itemType"/>.</summary>
    public static AdaptiveList Adapter(IList list, Type itemType) { return new AdaptiveList(list, itemType); }

    public void AddPropertyDescriptor(PropertyDescriptor descriptor) { added.Add(descriptor); }

    public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
      var properties = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(Nullable.GetUnderlyingType(itemType) ?? itemType)) properties.Add(property);
      properties.AddRange(added);
      return new PropertyDescriptorCollection(properties.ToArray());
    }

    public string GetListName(PropertyDescriptor[] listAccessors) { return itemType.Name; }

    public object this[int index] { get { return list[index]; } set { list[index] = value; } }
    public bool IsReadOnly { get { return list.IsReadOnly; } }
    public bool IsFixedSize { get { return list.IsFixedSize; } }
    public int Count { get { return list.Count; } }
    public object SyncRoot { get { return list.SyncRoot; } }
    public bool IsSynchronized { get { return list.IsSynchronized; } }
    public int Add(object value) { return list.Add(value); }
    public void Clear() { list.Clear(); }
    public bool Contains(object value) { return list.Contains(value); }
    public int IndexOf(object value) { return list.IndexOf(value); }
    public void Insert(int index, object value) { list.Insert(index, value); }
    public void Remove(object value) { list.Remove(value); }
    public void RemoveAt(int index) { list.RemoveAt(index); }
    public void CopyTo(Array array, int index) { list.CopyTo(array, index); }
    public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
  }
}
