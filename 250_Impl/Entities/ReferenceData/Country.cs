namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.ReferenceData
{
  using System;
  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

  /// <summary>
  /// Represents the entity.Iso standard code to represent the names of countries.
  /// </summary>
  [Serializable]
  public class Country : CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData.ICountry
  {
    #region Private Fields

    private Guid id;
    private ISequoiaEntity parent;
    private Guid countryID;
    private string countryName;
    private string isoCode;

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets or sets the unique identifier of the entity.
    /// </summary>
    /// <value>
    /// The unique identifier of the entity.
    /// </value>
    public Guid Id 
    { 
      get 
      { 
        return id; 
      } 
      set 
      { 
        id = value; 
      } 
    }

    /// <summary>
    /// Gets or sets the parent of the entity.
    /// </summary>
    /// <value>
    /// The parent of the entity.
    /// </value>
    public ISequoiaEntity Parent 
    { 
      get 
      { 
        return parent; 
      } 
      set 
      { 
        parent = value; 
      } 
    } 

    /// <summary>
    /// Gets or sets the unique identifier of the country.
    /// </summary>
    /// <value>
    /// The unique identifier of the country.
    /// </value>
    public Guid CountryID 
    {  
      get 
      { 
        return countryID; 
      } 
      set 
      { 
        countryID = value; 
      } 
    }

    /// <summary>
    /// Gets or sets the name of the country.
    /// </summary>
    /// <value>
    /// The name of the country.
    /// </value>
    public string CountryName 
    {  
      get 
      { 
        return countryName; 
      } 
      set 
      { 
        countryName = value; 
      } 
    }

    /// <summary>
    /// Gets or sets the iso code of the country.
    /// </summary>
    /// <value>
    /// The iso code of the country.
    /// </value>
    public string IsoCode 
    {  
      get 
      { 
        return isoCode; 
      } 
      set 
      { 
        isoCode = value; 
      } 
    }

    #endregion
  }

} // End of namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.ReferenceData
