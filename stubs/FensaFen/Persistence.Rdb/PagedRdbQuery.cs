// Stand-in for the FensaFen framework (FensaFen.Persistence.Rdb): a query whose results come a page at a time (for 118).
using System;
using System.Collections;
using System.Reflection;

namespace FensaFen.Persistence.Rdb
{
  /// <summary>A copy of a query that answers one page: at most PageSize entities, in the query's order.</summary>
  [Serializable]
  public class PagedRdbQuery : RdbQuery
  {
    public PagedRdbQuery(RdbQuery pQuery) : base(pQuery.EntityType)
    {
      foreach (Type type in new[] { typeof(EntityQuery), typeof(RdbQuery) }) {
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
          object value = field.GetValue(pQuery);
          IList list = value as IList;
          if (list != null) {
            IList copied = (IList)Activator.CreateInstance(list.GetType());
            foreach (object item in list) {
              copied.Add(item);
            }
            value = copied;
          }
          field.SetValue(this, value);
        }
      }
    }

    /// <summary>The most entities one page holds.</summary>
    public int PageSize
    {
      get { return Top ?? int.MaxValue; }
      set { Top = value; }
    }

    /// <summary>Whether a page repeats the last entity of the one before (pages here are answered one at a time).</summary>
    public bool PagesShouldOverlap { get; set; }

    /// <summary>The page the query answers next (0 is the first).</summary>
    public int PageIndex { get; private set; }

    /// <summary>Whether the page last answered was the last one (set when the page is fetched).</summary>
    public bool IsLastPage { get; internal set; }

    /// <summary>Moves the query on to the next page.</summary>
    public void NextPage() { PageIndex++; }
  }
}
