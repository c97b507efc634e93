/*
 * Sealed, serializable row type with no members of its own; both constructors hand the row builder
 * to the base class.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  public sealed class ListShipmentViewObject : ListShipmentViewObjectDataRow
  {
    /// <summary>
    /// Private, so outside code must supply a builder; this one chains with null.
    /// </summary>
    private ListShipmentViewObject() : this(null) {}

    public ListShipmentViewObject(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  }
}
