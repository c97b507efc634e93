namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.Data;

  /// <summary>
  /// DeclarationConfiguration provides the custom functionality and business logic for storage of Declaration configuration.
  /// </summary>
  [Serializable()]
  public sealed class DeclarationConfiguration : DeclarationConfigurationDataRow {

    /// <summary>
    /// For internal use only.
    /// </summary>
    private DeclarationConfiguration(): this(null) { }

    /// <summary>
    /// Initializes a new instance of the DeclarationConfiguration class with the specified row builder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object used to construct a DataRow.</param>
    public DeclarationConfiguration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

    }

    /// <summary>
    /// Returns the instance of DeclarationConfiguration that exists in the persistence manager,
    /// creating a new one if none exists.
    /// </summary>
    /// <param name="manager">A PersistenceManager object where the DeclarationConfiguration is stored.</param>
    public static DeclarationConfiguration GetDeclarationConfiguration(PersistenceManager manager) {
      var entity = manager.GetEntity<DeclarationConfiguration>(new RdbQuery(typeof(DeclarationConfiguration)));
      if (!entity.IsNullEntity) {
        return entity;
      }
      else {
        return DeclarationConfiguration.Create<DeclarationConfiguration>(manager);
      }
    }
  }
}
