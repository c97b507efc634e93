namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Represents one row of data in the  <c>UserAccessRightsViews</c> table.
  /// </summary>
  [Serializable]
  public sealed class UserAccessRightsView : UserAccessRightsViewDataRow {
    private UserAccessRightsView() : this((DataRowBuilder) null) {}

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    public UserAccessRightsView(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  } // End Class
} // End Namespace
