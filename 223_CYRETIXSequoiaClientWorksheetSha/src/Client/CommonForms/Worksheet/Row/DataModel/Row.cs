/*
 * Holds one worksheet row's consignee details (name, street, city, post code, country and
 * province) plus a statement code and text. Component-model attributes describe each member or
 * hide it from UI views, and CharMaxLength marks length limits. The class is partial and carries a
 * NotifyPropertyChanged aspect attribute, while the members shown here only store values with no
 * validation.
 */
using System;
using System.ComponentModel;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain;

using Microsoft.Practices.Composite;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
  [NotifyPropertyChanged]
  public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
  {
    public string ConsigneeTid { set; get; }

    #region PROPERTY Int32 ID

    /// <summary>
    /// The nullable ID is hidden by Browsable(false) from grids and editors that honour
    /// BrowsableAttribute.
    /// </summary>
    [Browsable(false)]
    public Int32? ID { set; get; }

    #endregion

    #region PROPERTY String ConsigneeName

    [Description("Consignee name such as Example Mart Warehouse in Example Mart store")]
    public string ConsigneeName
    { set; get; }

    #endregion

    #region PROPERTY String ConsigneeStreet

    /// <summary>
    /// CharMaxLength states a limit of 128, but nothing in these accessors truncates or rejects
    /// longer values.
    /// </summary>
    [Description("This may contain a street number and Name or name and number or just name etc.")]
    [CharMaxLength(128)]
    public string ConsigneeStreet { set; get; }

    #endregion

    #region PROPERTY String ConsigneeCity

    [Description("This may a City or town in which the building is to be found.")]
    [CharMaxLength(64)]
    public string ConsigneeCity { set; get; }

    #endregion

    #region PROPERTY String ConsigneePostCode

    [CharMaxLength(16)]
    [Description("Postal code e.g. A0C 2Z0")]
    public string ConsigneePostCode { get; set; }

    #endregion

    #region PROPERTY String ConsigneeCountry

    string consigneeCountry;

    public string ConsigneeCountry
    {
      set { consigneeCountry = value; }
      get
      { return consigneeCountry; }
    }
    #endregion

    #region PROPERTY String ConsigneeProvince
    /// <summary>
    /// ConsigneeProvince is a public field rather than a property, and it starts as "" instead of
    /// null. Component-model property descriptors list only properties, so Province exposes this
    /// value.
    /// </summary>
    [Description("The state or province in which the consignee store is located. Maximum 64 characters in length.")]
    [CharMaxLength(64)]
    public string ConsigneeProvince= "";

    /// <summary>
    /// Province is a read-only view of ConsigneeProvince and changes only when that field is
    /// assigned directly.
    /// </summary>
    public string Province
    {
      get
      {
        return ConsigneeProvince;
      }
    }
    #endregion

    #region PROPERTY String AiStatementCode

    /// <summary>
    /// AiStatementCode is hidden from browsable views, while AiStatementText below stays visible.
    /// </summary>
    [Browsable(false)]
    public string AiStatementCode { set; get; }

    #endregion

    #region PROPERTY String AiStatementText

    public string  AiStatementText { set; get; }

    #endregion

  }
}
