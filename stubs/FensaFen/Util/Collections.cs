// Stand-in for the FensaFen framework (FensaFen.Util): collections.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FensaFen.Util
{
  /// <summary>A bindable list.</summary>
  [Serializable]
  public class BindableList<T> : BindingList<T>
  {
    public BindableList() { }

    public BindableList(IEnumerable<T> pItems) : base(new List<T>(pItems)) { }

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
  }
}
