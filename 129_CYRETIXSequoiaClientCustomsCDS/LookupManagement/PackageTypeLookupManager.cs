namespace CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Reflection;
  using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
  using CYRETIX.Sequoia.Common.Query;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  public class PackageTypeLookupManager : IPackageTypeLookupManager
  {
    #region Fields
    /// <summary>
    /// Stores a value representing the default package type lookup filter
    /// </summary>
    private const string DefaultLookupFilter = "([Code] Like '%{0}%' or [Description] Like '%{0}%')";

    private readonly ILookupDialogService m_LookupDialogService;

    private readonly ISequoiaEntityLookupService m_LookupService;

    private string LookupFilter { get; set; }

    private INotifyPropertyChanged m_ObjectToManage;

    private PropertyInfo m_PackageTypeProperty;

    private PropertyInfo m_PackageTypeDisplayProperty;

    private string m_PackageTypeDisplayPropertyName;

    private PropertyInfo m_PackageTypeIdentifierProperty;

    private bool m_PackageTypeChanging;
    #endregion

    #region Commands
    /// <summary>
    /// Stores a reference to the command to perform a package type lookup operation.
    /// </summary>
    public ICommand LookupPackageTypeCommand { get; private set; }

    #endregion


    #region Constructors

    public PackageTypeLookupManager(ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IDelegateCommandFactory commandFactory)
    {
      LookupFilter = DefaultLookupFilter;
      m_LookupDialogService = lookupDialogService;
      m_LookupService = lookupService;
      CreateCommands(commandFactory);
    }
    #endregion

    public void Setup(INotifyPropertyChanged objectToManage, string packageTypePropertyName, string packageTypeDisplayPropertyName, string packageTypeIdentifierPropertyName)
    {
      m_ObjectToManage = objectToManage;
      m_PackageTypeProperty = GetTopmostProperty(packageTypePropertyName);
      m_PackageTypeDisplayProperty = GetTopmostProperty(packageTypeDisplayPropertyName);
      m_PackageTypeDisplayPropertyName = packageTypeDisplayPropertyName;
      m_PackageTypeIdentifierProperty = GetTopmostProperty(packageTypeIdentifierPropertyName);
      m_ObjectToManage.PropertyChanged += OnPropertyChanged;

      SetPackageTypeLookupPropertyValue(GetPackageTypeLookupPropertyValue());
    }

    public void AddCustomFilter(string filterClause)
    {
      LookupFilter = string.Format("(({0}) AND {1})", filterClause, DefaultLookupFilter);
    }

    /// <summary>
    /// A method to initialise the commands used within this manager.
    /// </summary>
    /// <param name="commandFactory">A command factory to be used to create commands.</param>
    private void CreateCommands(IDelegateCommandFactory commandFactory)
    {
      LookupPackageTypeCommand = commandFactory.CreateDelegateCommand<object>(LookupPackageTypeCommandHandler);
    }

    /// <summary>
    /// A method to handle the invocation of the lookup package type command.
    /// </summary>
    /// <param name="searchValue">The value to search for.</param>
    private void LookupPackageTypeCommandHandler(object searchValue)
    {
      ICdsPackageTypeLookup packageTypeLookup = LookupPackageType(searchValue);
      if (packageTypeLookup == null)
      {
        return;
      }
      m_PackageTypeChanging = true;
      SetPackageTypeLookupPropertyValue(packageTypeLookup);
      m_PackageTypeChanging = false;
    }

    private void SetPackageTypeLookupPropertyValue(ICdsPackageTypeLookup packageTypeLookup)
    {
      m_PackageTypeProperty.SetValue(m_ObjectToManage, packageTypeLookup, null);
      var packageTypeChanging = m_PackageTypeChanging;
      m_PackageTypeChanging = true;
      if (packageTypeLookup == null)
      {
        SetPackageTypeIdentifierPropertyValue(null);
        SetPackageTypeDisplayValue(string.Empty);
      }
      else
      {
        SetPackageTypeIdentifierPropertyValue(packageTypeLookup.Id);
        SetPackageTypeDisplayValue(packageTypeLookup.Code.Trim());
      }
      m_PackageTypeChanging = packageTypeChanging;
    }

    /// <summary>
    /// A method to get the <see cref="PropertyInfo"/> object for the top most instance in the property hierarchy.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns></returns>
    private PropertyInfo GetTopmostProperty(string propertyName)
    {
      var objectType = m_ObjectToManage.GetType();
      if (objectType.GetProperties(BindingFlags.Instance | BindingFlags.Public)
        .Count(x => x.Name == propertyName) > 1)
      {
        return objectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Public);
      }
      return objectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
    }

    private void SetPackageTypeIdentifierPropertyValue(Guid? identifier)
    {
      var packageTypeIdentifierPropertyType = m_PackageTypeIdentifierProperty.PropertyType;
      if (packageTypeIdentifierPropertyType.IsGenericType &&
          packageTypeIdentifierPropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
      {
        m_PackageTypeIdentifierProperty.SetValue(m_ObjectToManage, identifier, null);
      }
      else
      {
        m_PackageTypeIdentifierProperty.SetValue(m_ObjectToManage, identifier ?? Guid.Empty, null);
      }
    }

    private void SetPackageTypeDisplayValue(string displayValue)
    {
      m_PackageTypeDisplayProperty.SetValue(m_ObjectToManage, displayValue, null);
    }

    private ICdsPackageTypeLookup GetPackageTypeLookupPropertyValue()
    {
      return m_PackageTypeProperty.GetValue(m_ObjectToManage, null) as ICdsPackageTypeLookup;
    }

    /// <summary>
    /// A method to handle the property changed event on the managed object.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The property changed event arguments.</param>
    void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == m_PackageTypeDisplayPropertyName)
      {
        OnPackageTypeDisplayValueChanged();
      }
    }

    /// <summary>
    /// A method to handle changes to the package type display value.
    /// </summary>
    private void OnPackageTypeDisplayValueChanged()
    {
      if (m_PackageTypeChanging)
      {
        return;
      }
      try
      {
        m_PackageTypeChanging = true;
        var searchValue = m_PackageTypeDisplayProperty.GetValue(m_ObjectToManage, null) as string;
        if (string.IsNullOrEmpty(searchValue))
        {
          SetPackageTypeLookupPropertyValue(null);
          return;
        }


        if (GetPackageTypeLookupPropertyValue()?.Code == searchValue)
        {
          return;
        }

        var matchingPackageType = GetSingleMatchingPackageTypeFromPackageType(searchValue);
        if (matchingPackageType != null)
        {
          SetPackageTypeLookupPropertyValue(matchingPackageType);
          return;
        }

        var selectedPackageType = LookupPackageType(searchValue);
        SetPackageTypeLookupPropertyValue(selectedPackageType);
      }
      finally
      {
        m_PackageTypeChanging = false;
      }
    }

    /// <summary>
    /// A method to check for an exact match for the specified search value, and return it if found.
    /// </summary>
    /// <param name="searchValue">The search value to query for.</param>
    /// <returns></returns>
    private ICdsPackageTypeLookup GetSingleMatchingPackageTypeFromPackageType(string searchValue)
    {
      var filter = string.Format(LookupFilter, searchValue.Replace("'", "''"));

      var matchingPackageTypes = m_LookupService
        .Lookup(typeof(ICdsPackageTypeLookup), new SequoiaQuery(filter))
        .Cast<ICdsPackageTypeLookup>()
        .ToList();

      return matchingPackageTypes.FirstOrDefault(match => match.Code == searchValue);
    }

    /// <summary>
    /// A method to invoke the package type lookup dialog.
    /// </summary>
    /// <param name="searchValue">The value to search the dialog for.</param>
    /// <returns></returns>
    private ICdsPackageTypeLookup LookupPackageType(object searchValue)
    {
      var lookupParameters = new Dictionary<string, object>
                               {
                                 { "LookupText", searchValue?.ToString()},
                                 { "Title", Resources.LookupPackageTypeTitle },
                                 { "Description", Resources.LookupPackageTypeDescription },
                                 { "ClientLookupService", m_LookupService },
                                 { "SequoiaQuery", new SequoiaQuery(LookupFilter) },
                                 { "SequoiaEntityType", typeof(ICdsPackageTypeLookup) },
                                 { "FilterColumns", new [] { "Code", "Description" } },
                                 { "GridBuilderName", @"grid://packageTypeLookupGridBuilder" },
                                 { "Width", 400 },
                                 { "Height", 600 }
                               };
      return m_LookupDialogService.Lookup(@"lookupDialog://sequoiaEntityLookupDefault", lookupParameters) as ICdsPackageTypeLookup;
    }

    public void TearDown()
    {
      m_ObjectToManage.PropertyChanged -= OnPropertyChanged;
      m_ObjectToManage = null;
    }
  }
}
