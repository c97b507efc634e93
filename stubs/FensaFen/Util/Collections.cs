// Stand-in for the FensaFen framework (FensaFen.Util): collections.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace FensaFen.Util
{
  /// <summary>A bindable list.</summary>
  [Serializable]
  public class BindableList<T> : BindingList<T>
  {
    public BindableList() { }

    public BindableList(IEnumerable<T> pItems) : base(new List<T>(pItems)) { }

    /// <summary>Every item that matches, in list order.</summary>
    public List<T> FindAll(Predicate<T> pMatch)
    {
      var found = new List<T>();
      foreach (T item in this) {
        if (pMatch(item)) {
          found.Add(item);
        }
      }
      return found;
    }

    /// <summary>The first item that matches, or the type's default.</summary>
    public T Find(Predicate<T> pMatch)
    {
      foreach (T item in this) {
        if (pMatch(item)) {
          return item;
        }
      }
      return default(T);
    }

    public T[] ToArray()
    {
      return Items.ToArray();
    }

    public void AddRange(IEnumerable<T> pItems)
    {
      foreach (T item in pItems) {
        Add(item);
      }
    }

    /// <summary>Replaces the items with the given ones.</summary>
    public void ReplaceRange(IEnumerable<T> pItems)
    {
      List<T> items = new List<T>(pItems);
      Clear();
      AddRange(items);
    }

    /// <summary>Sorts the items by their own order (IComparable, else their text).</summary>
    public void ApplySort(ListSortDirection pDirection)
    {
      Comparison<T> compare = (x, y) => x is IComparable ? ((IComparable)x).CompareTo(y) : string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
      Reorder(pDirection == ListSortDirection.Ascending ? compare : (x, y) => compare(y, x));
    }

    /// <summary>Sorts the items by the named property.</summary>
    public void ApplySort(string pPropertyName, ListSortDirection pDirection, bool pStable)
    {
      PropertyDescriptor pProperty = TypeDescriptor.GetProperties(typeof(T)).Find(pPropertyName, true);
      Comparison<T> compare = (x, y) => Comparer<object>.Default.Compare(pProperty.GetValue(x), pProperty.GetValue(y));
      Reorder(pDirection == ListSortDirection.Ascending ? compare : (x, y) => compare(y, x));
    }

    public void ApplySort(IComparer<T> pComparer, bool pStable)
    {
      Reorder(pComparer.Compare);
    }

    /// <summary>Puts the items in order (keeping the order of equal ones) and tells bound controls.</summary>
    void Reorder(Comparison<T> pCompare)
    {
      List<KeyValuePair<int, T>> sorted = Items.Select((item, index) => new KeyValuePair<int, T>(index, item)).ToList();
      sorted.Sort((a, b) => { int c = pCompare(a.Value, b.Value); return c != 0 ? c : a.Key.CompareTo(b.Key); });
      for (int i = 0; i < sorted.Count; i++) {
        Items[i] = sorted[i].Value;
      }
      ResetBindings();
    }
  }
}
