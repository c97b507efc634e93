/*
 * Represents a seal row belonging to a SAD header. It exposes the seal number as a grid column, as
 * its emptiness test and as its validation entity path. New seals are created only from within the
 * assembly and are linked to their header at creation.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  [Serializable]
  public sealed class Seal : SealDataRow, IValidationEntityPath, IEmpty {
    #region Constructors...
    private Seal()
      : this(null) { }

    public Seal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion

    #region Public Properties...
    /// <summary>
    /// Overridden only to attach the grid column attribute; it adds no behaviour of its own.
    /// </summary>
    [EntityListGridColumn(true, 0, 160)]
    public override string SealNumber {
      get {
        return base.SealNumber;
      }
      set {
        base.SealNumber = value;
      }
    }
    #endregion

    #region Public Methods...

    /// <summary>
    /// Creates the seal with the header's persistence manager and links it to that header.
    /// </summary>
    internal static Seal Create(SadHeader sadHeaderToRelateTo) {
      var newSeal = CYRETIXBusinessObject.Create<Seal>(sadHeaderToRelateTo.PersistenceManager);

      newSeal.SadHeader = sadHeaderToRelateTo;

      return newSeal;
    }

    #endregion

    /// <summary>
    /// A seal with no number counts as empty.
    /// </summary>
    public bool IsEmpty() {
      return string.IsNullOrEmpty(SealNumber);
    }

    /// <summary>
    /// The seal number doubles as the path shown for this entity in validation results.
    /// </summary>
    public string GetEntityPath() {
      return SealNumber;
    }
  }
}
