/*
 * Currency entity shown in entity list grids. Create builds it active, and the cloning Create
 * copies values through the CYRETIXBusinessObject helpers. Deleting only clears IsActive.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using System;
using System.Data;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a Currency.
  /// </summary>
  [Serializable, ControllerType("CurrencyController")]
  public sealed class Currency : CurrencyDataRow, IEditableEntity, ICreationDetails, IRoleDiscovery, ICyretixBusinessObject {

    private Currency() : this(null) { }

    public Currency(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) { }

    /// <summary>
    /// Grid columns from the attribute constructors: Name is visible first at width 200, Code is
    /// visible second at width 50, and Symbol is hidden.
    /// </summary>
    [EntityListGridColumn(true, 0, 200)]
    public override string Name {
      get { return base.Name; }
      set { base.Name = value; }
    }

    [EntityListGridColumn(true, 1, 50)]
    public override string Code {
      get { return base.Code; }
      set { base.Code = value; }
    }

    [EntityListGridColumn(false)]
    public override string Symbol {
      get { return base.Symbol; }
      set { base.Symbol = value; }
    }

    public static Currency Create(PersistenceManager manager) {

      var cc = CYRETIXBusinessObject.Create<Currency>(manager);
      cc.IsActive = true;
      return cc;
    }

    /// <summary>
    /// The clone is created active in the source's manager and then receives the source's values
    /// via CloneEntityValues; a null source throws before anything is created.
    /// </summary>
    public static Currency Create(Currency objectToClone) {

      var cc = Create(objectToClone.PersistenceManager);

      CYRETIXBusinessObject.CloneEntityValues(objectToClone, cc);

      return cc;
    }

    public override string ToString() {
      return Name ?? base.ToString();
    }

    /// <summary>
    /// Overrides Delete without calling the base, so the row stays stored and is only marked
    /// inactive.
    /// </summary>
    public override void Delete() {

      //  Just set to IsActive = false
      IsActive = false;
    }

    /// <summary>
    /// Gets the list of roles.
    /// </summary>
    public List<IRole> GetListOfRoles() {
      throw new NotImplementedException();
    }
  }
}
