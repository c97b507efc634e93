using System;

using System.Xml.Serialization;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// RemovalResponse business object.
  /// </summary>
  /// <remarks>
  /// <para>
  /// To create a new instance of this type, use the <see cref="M:RemovalResponse.Create"/> static factory method.
  /// DO NOT use the generic <see cref="CYRETIXBusinessObject{T}.Create()"/> overloaded factory methods.
  /// </para>
  /// <para>
  /// This class contains the application specific extensions, modifications or overrides 
  /// to the generated base class.
  /// </para>
  /// </remarks>
  [Serializable]public sealed class RemovalResponse : RemovalResponseDataRow {
    
    #region FactoryMethods

    /// <summary>
    /// Static factory method used for creating new <see cref="RemovalResponse"/> entities and optionally specifying initial property values. 
    /// </summary>
    /// <remarks>
    /// The new response is created in the removal's persistence manager and linked to that removal.
    /// </remarks>   
    internal static RemovalResponse Create(Removal removal)  {
      RemovalResponse entity = Create<RemovalResponse>(removal.PersistenceManager);
      entity.Removal   = removal;
      return entity;
    }
    #endregion
    
    #region Constructors
    
    /// <summary>
    /// Private constructor defined so that user code cannot instantiate this type via its default constructor.
    /// Instances of this type must be created via calls to the Create factory method.
    /// </summary>
    private RemovalResponse() : this((DataRowBuilder)null) {}
    
    /// <summary>
    /// Constructs a new instance using the default table and the specified row builder.
    /// </summary>
    /// <remarks>
    /// This constructor should not be called directly. All new instances of this entity are automatically created by the
    /// DataTable when a new DataRow is created.  This constructor is public only because it is required as such by DataRow.
    /// </remarks>
    /// <param name="pRowBuilder">Internally passed value by the DataRow.</param>
    public RemovalResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder)  {}
    
    #endregion
  }

}
