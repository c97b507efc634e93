namespace CYRETIX.Sequoia.SecurityObjectModel{
  using System;
  using System.Data;
  using System.Xml.Serialization;
  
  using FensaFen.Util;  
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// <para> 
  /// Represents a business object that supports server initiated property change notification,
  /// which can be used in data binding.
  /// </para>
  /// </summary>
  [System.SerializableAttribute()]
  public sealed class RoleType : RoleTypeDataRow {
    
    /// <summary>
    /// Initializes a new instance of the <see cref="RoleType"/> class.
    /// </summary>
    /// <remarks>This parameterless constructor is used only during object materialization.</remarks>
    private RoleType() : this(null) {
    }
  
    /// <summary>
    /// Initializes a new instance of the <see cref="RoleType"/> class with the specified <see cref="DataRowBuilder"/> object.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public RoleType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    
    /// <summary>
    /// Compares this instance with a specified object by role type name.
    /// </summary>
    /// <param name="pObject">
    /// The object to compare.
    /// </param>
    /// <returns>
    /// Zero if the object is equal to this object; otherwise the name comparison result, with equal names sorted after.
    /// </returns>
    public override int CompareTo(object pObject) {
      RoleType vThat = (pObject as RoleType);
      if ((vThat == null)) {
        throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", this.GetType()));
      };
      if (this.Equals(vThat))
      {
        return 0;
      };
      int vCmp;
      vCmp = RoleTypeName.CompareTo(vThat.RoleTypeName);
      if ((vCmp == 0)) {
        vCmp = 1;
      }
      return vCmp;
    }
  }
}
