using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Verification;

namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// Interface indicating that the implementing class can create an entity.
  /// </summary>
  public interface IEntityCreator {
    #region Methods

    /// <summary>
    /// Creates a new Entity and attach it to the default PersistenceManager with a UniqueId 
    /// as the primary key.
    /// </summary>
    /// <remarks>
    /// This is similar to calling entity.Create.
    /// </remarks>
    Entity Create();
    /// <summary>
    /// Creates a new entity with the specified primary key and attach it to the 
    /// default PersistenceManager.
    /// </summary>
    /// <remarks>
    /// This is similar to calling entity.Create.
    /// </remarks>
    Entity Create(PrimaryKey pKey);
    /// <summary>
    /// Creates a new Entity and attach it to the specified PersistenceManager with a UniqueId 
    /// as the primary key.
    /// </summary>
    /// <remarks>
    /// This is similar to calling entity.Create.
    /// </remarks>
    Entity Create(PersistenceManager pManager);
    /// <summary>
    /// Creates a new Entity with the specified primary key and attaches it to the specified 
    /// PersistenceManager.
    /// </summary>
    /// <remarks>
    /// This is similar to calling entity.Create.
    /// </remarks>
    Entity Create(PersistenceManager pManager, PrimaryKey pKey);
    #endregion

    #region Properties

    /// <summary>
    /// Gets whether a new instance of an item can be created.
    /// </summary>
    /// <value><c>true</c> if [allow create] otherwise, <c>false</c>.</value>
    bool AllowCreate { get; }
    #endregion
  }

}
