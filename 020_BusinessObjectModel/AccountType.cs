namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using CYRETIX.Sequoia.Common.Resources;
  /// <summary>
  /// Business object representing an account type, exposing its localized description.
  /// </summary>
  [Serializable]
  public sealed class AccountType : AccountTypeDataRow
  {
    private string m_AccountTypeDescription;
    /// <summary>
    /// Constructor required for Entity Model.
    /// </summary>
    private AccountType() : this(null) { }
    /// <summary>
    /// Constructor required for Entity Model.
    /// </summary>
    public AccountType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
    { }      

    /// <summary>
    /// Exposes the localized resource text of the reference data
    /// </summary>
    public string Description
    {
      get { return GetDescription(); }
    }

    /// <summary>
    /// Gets the description of the reference data
    /// </summary>
    /// <returns></returns>
    private string GetDescription()
    {
      if (string.IsNullOrEmpty(m_AccountTypeDescription))
      {
        RetrieveDescriptionFromResourceFile();
      }
      return m_AccountTypeDescription;
    }

    /// <summary>
    /// Retrieve the description of the reference data from the embedded resource.
    /// Falls back to "resUnknownType" as defined in ClientResources if the entry does not exist.
    /// </summary>
    private void RetrieveDescriptionFromResourceFile()
    {
      // Retrieve the associated resource string for this reference value
      m_AccountTypeDescription = ClientResources.GetString(this.ResourceID);

      // If no value is found in the embedded resource we will use the unknown type text.
      if (string.IsNullOrEmpty(m_AccountTypeDescription))
      {
        m_AccountTypeDescription = ClientResources.resUnknownType;
      }
    }
    public override string ToString() { return Description; }
  }
  /// <summary>
  /// This class is used to expose whether the account type will be used in combination with account in an instance of account relationship
  /// </summary>
  public class AccountTypeAssociation
  {
    public AccountType AccountType { get; set; }
    public string Description
    {
      get { return this.AccountType.Description; }
    }
    public bool IsAssociated { get; set; }
  }
}
