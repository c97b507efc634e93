using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;



namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Represents a single row of data in the <see cref="Template"/> entity.
  /// To create a <c>TemplateDataRow</c>, use the <see cref="Template"/> <c>AddNewTemplate</c> and related methods.
  /// </summary>
  /// <remarks>
  /// This entity is defined by a database Table.<para/>
  /// This table contains the following columns: TemplateID, AccountID, Name, CreatorID, TemplateTypeID, Xml, NumberOfItemsID.
  /// <para>
  /// Most columns map into queryable properties of the same name, though exceptions can exist.  
  /// You can use the <see cref="EntityManager.FetchEntities(EntityQuery)"/> and related methods to query the data store for matching <see cref="CYRETIX.Sequoia.BusinessObjectModel.Template"/> objects.
  /// </para>
  /// <para>
  /// In addition to one property per data column, a number of navigation properties exist which
  /// provide access to child and parent entities.
  /// </para>
  /// <para>
  /// You can use or customize the <see cref="TemplateDataRow"/> default behaviors through the following methods:<br/>
  /// <br/><see cref="TemplateDataRow.InitializeNewThis"/>
  /// <br/><see cref="TemplateDataRow.OnPropertyChanged"/> 
  /// <br/><see cref="TemplateDataRow.OnPropertyChanging"/>
  /// <para>
  /// You can use or customize the <see cref="Template"/> default behaviors through the same TemplateDataRow infrastructure methods plus these:<br/>
  /// <br/><see cref="Template.ValidateThis()"/>
  /// <br/><see cref="Template.OnPropertyChanged"/>
  /// <br/><see cref="Template.OnPropertyChanging"/>
  /// <br/><see cref="Template.InitializeNewThis"/>
  /// </para>
  /// </para>
  /// </remarks>
  [Serializable]
  public sealed class Template : TemplateDataRow, IRoleDiscovery, ICyretixBusinessObject, IEditableEntity, ICreationDetails
  {
    #region Constructor

    Template()
      : this(null)
    {
    }

    /// <summary>
    /// Creates a new <c>Template</c> instance.
    /// </summary>
    /// <remarks>
    /// Do not instantiate <c>Template</c> directly.
    /// For constructing new <c>Template</c> instances use the <see cref="Template"/>
    /// <c>AddNewTemplate</c> and related methods.
    /// </remarks>
    /// <param name="pRowBuilder">Row Builder.</param>
    public Template(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    #endregion

    /// <summary>
    /// List of TemplateItem objects.
    /// </summary>
    [EntityListGridColumn(false, 5, 20)]
    public List<TemplateItem> TemplateItems { get; private set; }

    /// <summary>
    /// Template Type Description.
    /// </summary>
    [EntityListGridColumn(true, 10, 80)]
    public string TemplateTypeDescription
    {
      get
      {
        return TemplateType.Description;
      }
    }

    /// <summary>
    /// Template Name.
    /// </summary>
    [EntityListGridColumn(true, 20, 400)]
    public override string Name
    {
      get
      {
        return base.Name;
      }

      set
      {
        base.Name = value;
      }
    }

    /// <summary>
    /// Owner Short Code.
    /// </summary>
    [EntityListGridColumn(true, 30, 150)]
    public string ShortCode
    {
      get
      {
        return Account.ShortCode;
      }
    }

    /// <summary>
    /// Number of Items in the Template.
    /// </summary>
    [EntityListGridColumn(false, 40, 70)]
    public override int? NumberOfItems
    {
      get
      {
        return base.NumberOfItems;
      }

      set
      {
        base.NumberOfItems = value;
      }
    }

    /// <summary>
    /// Gets a display name of an account based off account short name and name.
    /// </summary>
    public string OwnerAccountDisplayName
    {
      get
      {
        if (!Account.IsBusinessObjectNull())
        {
          return string.Format("{0}, {1}", Account.ShortCode.Trim(), Account.Name.Trim());
        }
        else
        {
          return string.Empty;
        }
      }
    }

    /// <summary>
    /// Gets the person who created this template's username.
    /// </summary>
    public string CreatedByUsername
    {
      get
      {
        return PersistenceManager.GetEntity<User>(RdbQueryLibrary.GetUserById(CreatedBy.ToString())).UserName;
      }
    }

    /// <summary>
    /// Validate this Entity against all Linked Properties and Validation Rules.
    /// </summary>
    /// <returns>Validation Results.</returns>
    public override IEnumerable<IFailedValidationResult> ValidateThis()
    {
      List<IFailedValidationResult> results = new List<IFailedValidationResult>();
      ValidateTemplateName(results);
      return results;
    }

    private void ValidateTemplateName(List<IFailedValidationResult> results)
    {
      if (string.IsNullOrEmpty(Name))
      {
        results.Add(new FailedValidationResult { ErrorMessage = ClientResources.TemplateNameIsRequired, ErrorType = FailedValidationType.Error, RuleName = "MissingTemplateNameRule" });
      }
    }

    /// <summary>
    /// Validate this Entity with specified type of validation.
    /// </summary>
    /// <param name="validationType">Type of Validation to Run.</param>
    /// <returns>Validation Results.</returns>
    public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
    {
      return ValidateThis();
    }

    /// <summary>
    /// Create A Template with the specified template type.
    /// </summary>
    /// <param name="templateType">Template Type.</param>
    /// <returns>Template Created.</returns>
    public static Template Create(TemplateType templateType)
    {
      Template template = CYRETIXBusinessObject.Create<Template>(templateType.PersistenceManager);
      template.TemplateType = templateType;

      return template;
    }

    /// <summary>
    /// Create A Template with the specified template type and specified account to associate.
    /// </summary>
    /// <param name="templateType">Template Type.</param>
    /// <param name="accountToAssociate">Account To Associate.</param>
    /// <returns>Template.</returns>
    public static Template Create(TemplateType templateType, Account accountToAssociate)
    {
      Template template = Template.Create(templateType);
      template.Account = accountToAssociate;

      return template;
    }

    /// <summary>
    /// Gets a list of BackOffice Roles.
    /// </summary>
    /// <returns>A list of Roles.</returns>
    public List<IRole> GetListOfRoles()
    {
      return new List<IRole>();
    }

    /// <summary>
    /// Populates a List of Template Items from the Xml.
    /// </summary>
    public void GetListOfItems()
    {
      XDocument document = XDocument.Load(XmlReader.Create(new StringReader(this.Xml)));
      IEnumerable<TemplateItem> items = from template in document.Descendants("DeclarationItem")
                                        select new TemplateItem((template.Element("CustomsProcedureCode") != null) ? template.Element("CustomsProcedureCode").Value : string.Empty,
                                                                (template.Element("TaricCommodityCode") != null) ? template.Element("TaricCommodityCode").Value : string.Empty,
                                                                (template.Element("GoodsDescription") != null) ? template.Element("GoodsDescription").Value : string.Empty,
                                                                (template.Element("OriginCountry") != null) ? this.LookupEntity<Country>(new Guid(template.Element("OriginCountry").Value)).IsoCode : string.Empty,
                                                                (template.Element("PreferenceCode") != null) ? this.LookupEntity<PreferenceCode>(new Guid(template.Element("PreferenceCode").Value)).Code : string.Empty,
                                                                (template.Element("ItemPrice") != null) ? Convert.ToDecimal(template.Element("ItemPrice").Value, CultureInfo.InvariantCulture) : 0.00M,
                                                                (template.Element("StatisticalValue") != null) ? Convert.ToDecimal(template.Element("StatisticalValue").Value, CultureInfo.InvariantCulture) : 0.00M,
                                                                this);

      TemplateItems = items.ToList();
    }

    /// <summary>
    /// Parses the xml to get a party name by type.
    /// </summary>
    /// <param name="partyToParse">Party type to Parse for.</param>
    /// <returns>Party Name.</returns>
    public string GetPartyNameByTypeFromXml(string partyToParse)
    {
      XDocument document = XDocument.Load(XmlReader.Create(new StringReader(this.Xml)));
      IEnumerable<string> items = from party in document.Descendants(partyToParse)
                                  where (party != null) && (party.Parent != null) && (party.Parent.Name == "SadHeader")
                                  select (party.Element("Name") != null) ? party.Element("Name").Value : string.Empty;

      if (items.Count() == 1)
      {
        return items.ToList()[0];
      }
      else
      {
        return string.Empty;
      }      
    }

    private T LookupEntity<T>(Guid primaryKey) where T : CYRETIXBusinessObject
    {
      return PersistenceManager.GetEntity<T>(new PrimaryKey(typeof(T), primaryKey));      
    }

    /// <summary>
    /// Checks to see if the specified name is a valid name.
    /// </summary>
    /// <param name="nameToCheck">Name To Check.</param>
    /// <param name="persistenceManager">Persistence Manager.</param>
    /// <returns>True or False.</returns>
    public static bool IsNameValid(string nameToCheck, PersistenceManager persistenceManager)
    {
      return persistenceManager.GetEntity<Template>(RdbQueryLibrary.GetTemplateByName(nameToCheck)).IsBusinessObjectNull();
    }

    /// <summary>
    /// Gets the template search query.
    /// </summary>
    /// <param name="searchQuery">Search Query.</param>
    /// <param name="searchValue">Search Value.</param>
    /// <returns>Rdb Query.</returns>
    public static RdbQuery GetSearchQuery(RdbQuery searchQuery, string searchValue)
    {
      // Search by Name Match.
      searchQuery.AddClause(EntityPropertyDescriptors.Template.Name_.Name, EntityQueryOp.Contains, searchValue);

      // Search by Account By Short Code.
      searchQuery.AddSubquery(EntityRelations.Account_Template).AddClause(EntityPropertyDescriptors.Account.ShortCode.Name, EntityQueryOp.Contains, searchValue);

      // Or These Together.
      searchQuery.AddOperator(EntityBooleanOp.Or);

      return searchQuery;
    }
  }  
}
