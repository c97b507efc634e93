using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Verification;

namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// Interface implemented by all common entities.
  /// This interface exposes the entity members as well
  /// as the property change notification.
  /// </summary>
  /// <remarks>
  /// Always expose collections and complex objects contained in Entity classes using this interface.
  /// We may have several implementations of Entity (intercepted, non-intercepted, etc.), but always
  /// expecting this interface allows the caller to treat these the same.
  /// </remarks>
  /// @threadsafety static
  public interface ICommonEntity {
    /// <summary>
    /// The name of this entity instance.
    /// </summary>
    [Bindable(false), BindingBrowsable(false)]
    string EntityInstanceName { get; }
    /// <summary>
    /// The name of this entity type.
    /// </summary>
    [Bindable(false), BindingBrowsable(false)]
    string EntityTypeName { get; }
    /// <summary>
    /// Force the verification of all data.
    /// </summary>
    /// <returns>Returns the current verification results for this entity and all sub-entities.</returns>
    VerifierResultCollection Verify();
    /// <summary>
    /// Indicates whether the entire entity validated with no errors.
    /// </summary>
    [Bindable(false), BindingBrowsable(false)]
    bool IsValid { get; }
    /// <summary>
    /// A collection containing all VerifierResults for the entity. This collection will contain all errors, warnings 
    /// and infos for the entity and any properties of the entity (or IdentityProperty ). 
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    BindableList<VerifierResult> VerifierResults { get; }
    /// <summary>
    /// Retrieve a single string containing all of the current VerifierResults.
    /// </summary>
    string GetVerifierResultsAsString();
    /// <summary>
    /// Retrieve a single string containing all of the current VerifierResults.
    /// </summary>
    [Bindable(false)]
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    string VerifierResultsAsString { get; }
    /// <summary>
    /// Event raised whenever the VerifierResults collection changes.
    /// </summary>
    event EventHandler VerifierResultsChanged;
    /// <summary>
    /// Validates the Entity and its properties.  Typically invoked by the PersistenceManager, 
    /// an application will call Verify, IsValid or use the VerifierResults and VerifierResultsAsString collection to check entity validity.
    /// </summary>
    CommonValidationInfo Validate(CommonValidationContext pValidationContext);
    /// <summary>
    /// Event raised whenever a property value changes.
    /// </summary>
    event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Accepts the pending changes of the entity.
    /// </summary>
    void AcceptChanges();
    /// <summary>
    /// Marks the entity as deleted.
    /// </summary>
    void Delete();
    /// <summary>
    /// Indicates whether the entity is detached.
    /// </summary>
    bool IsDetached { get; }
    /// <summary>
    /// Indicates whether the entity is the null entity.
    /// </summary>
    bool IsNullEntity { get; }
    /// <summary>
    /// The primary key of the entity.
    /// </summary>
    PrimaryKey PrimaryKey { get; }
    /// <summary>
    /// Rejects the pending changes of the entity.
    /// </summary>
    void RejectChanges();
    /// <summary>
    /// The row state of the entity.
    /// </summary>
    DataRowState RowState { get; }
    /// <summary>
    /// Undoes the pending changes of the entity.
    /// </summary>
    void Undo();
    /// <summary>
    /// Invoked before the entity is saved.
    /// </summary>
    void BeforeSave();
  }
}
