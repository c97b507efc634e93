using System;
 
namespace CYRETIX.Sequoia.SecurityObjectModel {
/// <summary>
/// The Organisation entity.
/// </summary>
[Serializable]
public sealed class Organisation : OrganisationDataRow, IModifiedByNameAndTimeStamp {

  private Organisation() : this(null) {}

  /// <summary>
  /// The constructor.
  /// </summary>
  /// <param name="pRowBuilder">A row builder object returned from the DataTable.NewEntityRow method.</param>
  public Organisation(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

  /// <summary>
  /// IComparable 'type safe' implementation.
  /// </summary>
  /// <remarks>
  /// Use this method to sort the objects of this type.
  /// </remarks>
  public override int CompareTo(Object pObject) {
    Organisation lOrganisation = pObject as Organisation;
    
    if (lOrganisation == null) {
      throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}",
        GetType()));
    }

    if (Equals(lOrganisation)){
      return 0;
    }

    int lCompare = OrganisationName.CompareTo(lOrganisation.OrganisationName);
      
    if (lCompare == 0) {
      lCompare = 1;
    }

    return lCompare;
  }
}
}
