// Stand-in for the FensaFen framework (FensaFen.Persistence): bindable lists of entities.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;

namespace FensaFen.Persistence
{
  /// <summary>A bindable list of entities; bound to a relation, the entities added to it are linked to the parent.</summary>
  [Serializable]
  public class EntityList<T> : FensaFen.Util.BindableList<T>, IHasListManager, FensaFen.Util.IAdaptiveList, ITypedList where T : Entity
  {
    IListManager mListManager;
    /// <summary>The manager that keeps this list up to date with the cache; setting one hands the list to it.</summary>
    public IListManager ListManager {
      get { return mListManager; }
      set { mListManager = value; if (value != null && !value.ContainsList(this)) value.ManageList(this); }
    }
    Entity mParent;
    EntityRelation mRelation;
    bool mShouldRemoveDeletedEntities;
    [NonSerialized]
    readonly HashSet<DataTable> mWatchedTables = new HashSet<DataTable>();

    readonly List<PropertyDescriptor> mAddedDescriptors = new List<PropertyDescriptor>();

    public EntityList() { }

    public EntityList(IEnumerable<T> pEntities)
    {
      foreach (T entity in pEntities) {
        Add(entity);
      }
    }

    /// <summary>Ties the list to a parent entity: entities added later get the parent's key in their relation columns.</summary>
    public void InitializeRelationConstraint(Entity pParent, EntityRelation pRelation, bool pPopulateOnOppositeEnd)
    {
      mParent = pParent;
      mRelation = pRelation;
    }

    /// <summary>The first entity that meets the condition, or null.</summary>
    public T Find(Predicate<T> pMatch)
    {
      foreach (T entity in this) {
        if (pMatch(entity)) {
          return entity;
        }
      }
      return null;
    }

    /// <summary>Whether entities leave the list when they are deleted.</summary>
    public bool ShouldRemoveDeletedEntities
    {
      get { return mShouldRemoveDeletedEntities; }
      set
      {
        mShouldRemoveDeletedEntities = value;
        if (value) {
          for (int i = Count - 1; i >= 0; i--) {
            if (this[i].RowState == DataRowState.Deleted) {
              RemoveAt(i);
            }
          }
        }
      }
    }

    /// <summary>Adds a property that binding sees on the list's items beside the entity type's own.</summary>
    public void AddPropertyDescriptor(PropertyDescriptor pDescriptor)
    {
      mAddedDescriptors.Add(pDescriptor);
    }

    public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] pListAccessors)
    {
      var properties = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(typeof(T))) properties.Add(descriptor);
      properties.AddRange(mAddedDescriptors);
      return new PropertyDescriptorCollection(properties.ToArray());
    }

    public string GetListName(PropertyDescriptor[] pListAccessors) { return typeof(T).Name; }

    protected override void InsertItem(int pIndex, T pItem)
    {
      if (mRelation != null) {
        for (int i = 0; i < mRelation.ParentColumns.Length; i++) {
          object key = mParent[mRelation.ParentColumns[i].ColumnName];
          if (!Equals(pItem[mRelation.ChildColumns[i].ColumnName], key)) {
            pItem[mRelation.ChildColumns[i].ColumnName] = key;
          }
        }
      }
      base.InsertItem(pIndex, pItem);
      if (mWatchedTables.Add(pItem.Table)) {
        pItem.Table.RowDeleted += TableRowDeleted;
      }
    }

    void TableRowDeleted(object pSender, DataRowChangeEventArgs pArgs)
    {
      if (mShouldRemoveDeletedEntities && pArgs.Action == DataRowAction.Delete) {
        T entity = pArgs.Row as T;
        int index = entity == null ? -1 : IndexOf(entity);
        if (index >= 0) {
          RemoveAt(index);
        }
      }
    }
  }

  /// <summary>A read-only view of an EntityList; bound to a grid it shows the list's changes (no rows are added or removed through it).</summary>
  [Serializable]
  public class ReadOnlyEntityList<T> : ReadOnlyCollection<T>, System.ComponentModel.IBindingList where T : Entity
  {
    readonly System.ComponentModel.IBindingList mList;

    public ReadOnlyEntityList(EntityList<T> pList) : base(pList) { mList = pList; }
    /// <summary>Whether the underlying list raises ListChanged (turned off while many items are added).</summary>
    public bool RaiseListChangedEvents { get { return ((EntityList<T>)mList).RaiseListChangedEvents; } set { ((EntityList<T>)mList).RaiseListChangedEvents = value; } }
    /// <summary>Raised when the underlying list changes (172's declaration item and template lists listen to it).</summary>
    public event System.ComponentModel.ListChangedEventHandler ListChanged { add { mList.ListChanged += value; } remove { mList.ListChanged -= value; } }

    bool System.ComponentModel.IBindingList.AllowNew { get { return false; } }
    bool System.ComponentModel.IBindingList.AllowEdit { get { return mList.AllowEdit; } }
    bool System.ComponentModel.IBindingList.AllowRemove { get { return false; } }
    bool System.ComponentModel.IBindingList.SupportsChangeNotification { get { return mList.SupportsChangeNotification; } }
    bool System.ComponentModel.IBindingList.SupportsSearching { get { return mList.SupportsSearching; } }
    bool System.ComponentModel.IBindingList.SupportsSorting { get { return mList.SupportsSorting; } }
    bool System.ComponentModel.IBindingList.IsSorted { get { return mList.IsSorted; } }
    System.ComponentModel.PropertyDescriptor System.ComponentModel.IBindingList.SortProperty { get { return mList.SortProperty; } }
    System.ComponentModel.ListSortDirection System.ComponentModel.IBindingList.SortDirection { get { return mList.SortDirection; } }
    event System.ComponentModel.ListChangedEventHandler System.ComponentModel.IBindingList.ListChanged { add { mList.ListChanged += value; } remove { mList.ListChanged -= value; } }
    object System.ComponentModel.IBindingList.AddNew() { throw new NotSupportedException("The list is read-only."); }
    void System.ComponentModel.IBindingList.AddIndex(System.ComponentModel.PropertyDescriptor property) { mList.AddIndex(property); }
    void System.ComponentModel.IBindingList.ApplySort(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction) { mList.ApplySort(property, direction); }
    int System.ComponentModel.IBindingList.Find(System.ComponentModel.PropertyDescriptor property, object key) { return mList.Find(property, key); }
    void System.ComponentModel.IBindingList.RemoveIndex(System.ComponentModel.PropertyDescriptor property) { mList.RemoveIndex(property); }
    void System.ComponentModel.IBindingList.RemoveSort() { mList.RemoveSort(); }
  }
}
