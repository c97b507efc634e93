/*
 * Wraps a stored declaration item favourite in a bindable editing object, copying its values in at
 * construction and writing them back through UpdateWrappedEntity. Each property setter routes
 * through OnPropertyChanged, which raises PropertyChanged and marks the object dirty. Additional
 * commodity and procedure codes live in two places, the numbered single-value slots and the two
 * binding lists, and the Get methods merge both into the flat string lists the entity stores.
 * HaveChangesBeenMade compares the current values against the wrapped entity directly rather than
 * relying on IsDirty. Validation delegates to the entity and can raise the IsValid change on a UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Common.Winforms;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
  public class CdsDeclarationItemFavouriteViewObject : INotifyPropertyChanged, IHasDirtyData, ICommodityCodeItemViewObject, IProcedureCodeItemViewObject
  {
    private string m_CommodityCode;
    private string m_GoodsDescription;
    private string m_Preference;
    private string m_OriginCountry;
    private string m_CountryOfPreferentialOrigin;
    private string m_DispatchCountry;
    private string m_DestinationCountry;
    private bool m_IsImport;
    private bool m_IsExport;
    private ItemFavouriteTypeEnum m_ItemFavouriteType;
    private string m_CommodityAdditionalCode1;
    private string m_CommodityAdditionalCode2;
    private string m_CommodityAdditionalCode3;
    private string m_CommodityAdditionalCode4;
    private string m_ExcessAdditionalCommodityCodes;
    private string m_CpcCode;
    private string m_AdditionalProcedureCode1;
    private string m_AdditionalProcedureCode2;
    private string m_AdditionalProcedureCode3;
    private string m_AdditionalProcedureCode4;
    private string m_AdditionalProcedureCode5;
    private string m_ExcessAdditionalProcedureCodes;

    public ItemFavouriteTypeEnum ItemFavouriteType
    {
      get { return m_ItemFavouriteType; }
      set
      {
        m_ItemFavouriteType = value;
        OnPropertyChanged("ItemFavouriteType");
      }
    }

    /// <summary>
    /// The entity this object reads from in the constructor and writes back to in
    /// UpdateWrappedEntity; it is also the baseline for HaveChangesBeenMade.
    /// </summary>
    public ICdsDeclarationItemFavourite WrappedEntity { get; private set; }
    public bool IsValid { get; set; }
    public List<IValidationError> ValidationErrors { get; set; }
    public bool IsValidated { get; set; }

    /// <summary>
    /// Codes held here are appended after the four numbered commodity slots by
    /// GetCommodityAdditionalCodes; changes to the list mark the object dirty through
    /// OnCommodityListChanged.
    /// </summary>
    public BindingList<CommodityAdditionalCodeViewObject> CommodityAdditionalCodes { get; } =
      new BindingList<CommodityAdditionalCodeViewObject>();

    /// <summary>
    /// Codes held here are appended after the five numbered procedure slots by
    /// GetProcedureAdditionalCodes.
    /// </summary>
    public BindingList<ProcedureCodeViewObject> AdditionalProcedureCodes { get; } =
      new BindingList<ProcedureCodeViewObject>();

    public string CommodityCode
    {
      get { return m_CommodityCode; }
      set
      {
        m_CommodityCode = value;
        OnPropertyChanged("CommodityCode");
      }
    }

    public string FullTaricCommodityCode { get; set; }

    public string CommodityAdditionalCode1
    {
      get { return m_CommodityAdditionalCode1; }
      set
      {
        m_CommodityAdditionalCode1 = value;
        OnPropertyChanged("CommodityAdditionalCode1");
      }
    }

    public string CommodityAdditionalCode2
    {
      get { return m_CommodityAdditionalCode2; }
      set
      {
        m_CommodityAdditionalCode2 = value;
        OnPropertyChanged("CommodityAdditionalCode2");
      }
    }

    public string CommodityAdditionalCode3
    {
      get { return m_CommodityAdditionalCode3; }
      set
      {
        m_CommodityAdditionalCode3 = value;
        OnPropertyChanged("CommodityAdditionalCode3");
      }
    }

    public string CommodityAdditionalCode4
    {
      get { return m_CommodityAdditionalCode4; }
      set
      {
        m_CommodityAdditionalCode4 = value;
        OnPropertyChanged("CommodityAdditionalCode4");
      }
    }

    public string ExcessAdditionalCommodityCodes
    {
      get { return m_ExcessAdditionalCommodityCodes; }
      set
      {
        m_ExcessAdditionalCommodityCodes = value;
        OnPropertyChanged("ExcessAdditionalCommodityCodes");
      }
    }

    public string CpcCode
    {
      get { return m_CpcCode; }
      set
      {
        m_CpcCode = value;
        OnPropertyChanged("CpcCode");
      }
    }

    public string AdditionalProcedureCode1
    {
      get { return m_AdditionalProcedureCode1; }
      set
      {
        m_AdditionalProcedureCode1 = value;
        OnPropertyChanged("AdditionalProcedureCode1");
      }
    }

    public string AdditionalProcedureCode2
    {
      get { return m_AdditionalProcedureCode2; }
      set
      {
        m_AdditionalProcedureCode2 = value;
        OnPropertyChanged("AdditionalProcedureCode2");
      }
    }

    public string AdditionalProcedureCode3
    {
      get { return m_AdditionalProcedureCode3; }
      set
      {
        m_AdditionalProcedureCode3 = value;
        OnPropertyChanged("AdditionalProcedureCode3");
      }
    }

    public string AdditionalProcedureCode4
    {
      get { return m_AdditionalProcedureCode4; }
      set
      {
        m_AdditionalProcedureCode4 = value;
        OnPropertyChanged("AdditionalProcedureCode4");
      }
    }

    public string AdditionalProcedureCode5
    {
      get { return m_AdditionalProcedureCode5; }
      set
      {
        m_AdditionalProcedureCode5 = value;
        OnPropertyChanged("AdditionalProcedureCode5");
      }
    }

    public string ExcessAdditionalProcedureCodes
    {
      get { return m_ExcessAdditionalProcedureCodes; }
      set
      {
        m_ExcessAdditionalProcedureCodes = value;
        OnPropertyChanged("ExcessAdditionalProcedureCodes");
      }
    }

    public string GoodsDescription
    {
      get { return m_GoodsDescription; }
      set
      {
        m_GoodsDescription = value;
        OnPropertyChanged("GoodsDescription");
      }
    }

    public string Preference
    {
      get { return m_Preference; }
      set
      {
        m_Preference = value;
        OnPropertyChanged("Preference");
      }
    }

    public string OriginCountry
    {
      get { return m_OriginCountry; }
      set
      {
        m_OriginCountry = value;
        OnPropertyChanged("OriginCountry");
      }
    }

    public string CountryOfPreferentialOrigin
    {
      get { return m_CountryOfPreferentialOrigin; }
      set
      {
        m_CountryOfPreferentialOrigin = value;
        OnPropertyChanged("CountryOfPreferentialOrigin");
      }
    }

    public string DispatchCountry
    {
      get { return m_DispatchCountry; }
      set
      {
        m_DispatchCountry = value;
        OnPropertyChanged("DispatchCountry");
      }
    }

    public string DestinationCountry
    {
      get { return m_DestinationCountry; }
      set
      {
        m_DestinationCountry = value;
        OnPropertyChanged("DestinationCountry");
      }
    }

    public bool IsImport
    {
      get { return m_IsImport; }
      set
      {
        m_IsImport = value;
        OnPropertyChanged("IsImport");
      }
    }

    public bool IsExport
    {
      get { return m_IsExport; }
      set
      {
        m_IsExport = value;
        OnPropertyChanged("IsExport");
      }
    }

    public CdsDeclarationItemFavouriteViewObject(ICdsDeclarationItemFavourite wrappedEntity)
    {
      WrappedEntity = wrappedEntity;

      // ValueInjecter copies the entity's properties onto same-named, same-typed properties here,
      // going through the setters, so each copied value raises PropertyChanged.
      this.InjectFrom(wrappedEntity);

      // The entity's ProcedureCode has no same-named property here, so it is copied into CpcCode
      // by hand.
      CpcCode = wrappedEntity.ProcedureCode;
      // The favourite type follows the entity's IsImport flag: true gives Import, false gives
      // Export.
      ItemFavouriteType = wrappedEntity.IsImport ? ItemFavouriteTypeEnum.Import : ItemFavouriteTypeEnum.Export;

      // These subscriptions are removed again by UnbindEvents.
      CommodityAdditionalCodes.ListChanged += OnCommodityListChanged;
      AdditionalProcedureCodes.ListChanged += OnAdditionalProcedureListChanged;
    }

    public void UpdateWrappedEntity()
    {
      // The explicit assignments below come after the injection so that they overwrite whatever it
      // wrote to those entity members.
      WrappedEntity.InjectFrom(this);
      WrappedEntity.ProcedureCode = CpcCode;
      WrappedEntity.CommodityAdditionalCodes = GetCommodityAdditionalCodes();
      WrappedEntity.ProcedureAdditionalCodes = GetProcedureAdditionalCodes();
    }

    public IList<string> GetProcedureAdditionalCodes()
    {
      // Non-empty numbered slots are taken in order 1 to 5, then every list entry. For example,
      // slot 1 "A", slot 3 "B" and a list holding "C" give ["A", "B", "C"]; null or empty slots
      // are skipped, but list entries are added as they are.
      var additionalProcedureCodes = new List<string>();

      if (!string.IsNullOrEmpty(AdditionalProcedureCode1))
        additionalProcedureCodes.Add(AdditionalProcedureCode1);
      if (!string.IsNullOrEmpty(AdditionalProcedureCode2))
        additionalProcedureCodes.Add(AdditionalProcedureCode2);
      if (!string.IsNullOrEmpty(AdditionalProcedureCode3))
        additionalProcedureCodes.Add(AdditionalProcedureCode3);
      if (!string.IsNullOrEmpty(AdditionalProcedureCode4))
        additionalProcedureCodes.Add(AdditionalProcedureCode4);
      if (!string.IsNullOrEmpty(AdditionalProcedureCode5))
        additionalProcedureCodes.Add(AdditionalProcedureCode5);

      additionalProcedureCodes.AddRange(AdditionalProcedureCodes.Select(x => x.Code));

      return additionalProcedureCodes;
    }

    public IList<string> GetCommodityAdditionalCodes()
    {
      // Built the same way as the procedure codes: non-empty slots 1 to 4 in order, followed by
      // every code in CommodityAdditionalCodes.
      var additionalCodes = new List<string>();

      if (!string.IsNullOrEmpty(CommodityAdditionalCode1))
        additionalCodes.Add(CommodityAdditionalCode1);
      if (!string.IsNullOrEmpty(CommodityAdditionalCode2))
        additionalCodes.Add(CommodityAdditionalCode2);
      if (!string.IsNullOrEmpty(CommodityAdditionalCode3))
        additionalCodes.Add(CommodityAdditionalCode3);
      if (!string.IsNullOrEmpty(CommodityAdditionalCode4))
        additionalCodes.Add(CommodityAdditionalCode4);

      additionalCodes.AddRange(CommodityAdditionalCodes.Select(x => x.Code));

      return additionalCodes;
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));

      // Every setter and list change ends up here, so any assignment, even of an unchanged value,
      // sets IsDirty.
      IsDirty = true;
    }

    public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
    {
      // When IsValidated is already true, the previous ValidationErrors are returned without
      // validating again; this method does not set IsValidated itself.
      if (!IsValidated)
      {
        ValidationErrors = WrappedEntity.Validate(context).ToList();
        IsValid = !ValidationErrors.Any();

        // The IsValid notification is raised only when something is subscribed.
        if (PropertyChanged != null)
        {
          if (uiContext != null)
          {
            // With a UI context, the event is raised asynchronously on that context's thread and
            // directly, so this path does not touch IsDirty.
            uiContext.SafeInvokeAsync(x => { PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))); });
          }
          else
          {
            // Without a UI context, the notification goes through OnPropertyChanged and so also
            // sets IsDirty.
            OnPropertyChanged("IsValid");
          }
        }
      }

      return ValidationErrors;
    }

    public void ClearCommodityAdditionalCodes()
    {
      // Clearing the binding list raises ListChanged, which marks the object dirty through
      // OnCommodityListChanged.
      CommodityAdditionalCodes.Clear();
      ExcessAdditionalCommodityCodes = string.Empty;

    }

    public void ClearAdditonalProcedureCodes()
    {
      AdditionalProcedureCodes.Clear();
      ExcessAdditionalProcedureCodes = string.Empty;
    }

    private void OnAdditionalProcedureListChanged(object sender, ListChangedEventArgs e)
    {
      IsDirty = true;
      OnPropertyChanged("ProcedureAdditionalCode");
    }

    private void OnCommodityListChanged(object sender, ListChangedEventArgs e)
    { 
      IsDirty = true;
      OnPropertyChanged("AdditionalCommodityCode");
    }

    /// <summary>
    /// Detaches the two list handlers added in the constructor.
    /// </summary>
    public void UnbindEvents()
    { 
      CommodityAdditionalCodes.ListChanged -= OnCommodityListChanged;
      AdditionalProcedureCodes.ListChanged -= OnAdditionalProcedureListChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IsDirty { get; set; }

    public bool HaveChangesBeenMade()
    {
      // List comparison checks count and membership only, so ["A", "B"] against a stored ["B",
      // "A"] counts as unchanged.
      IList<string> commodityCodes = GetCommodityAdditionalCodes();

      if (commodityCodes.Count != WrappedEntity.CommodityAdditionalCodes.Count) return true;

      foreach (string code in commodityCodes)
      {
        if (!WrappedEntity.CommodityAdditionalCodes.Contains(code)) return true;
      }

      IList<string> procedureCodes = GetProcedureAdditionalCodes();
      if (procedureCodes.Count != WrappedEntity.ProcedureAdditionalCodes.Count) return true;
      foreach (string code in procedureCodes)
      {
        if (!WrappedEntity.ProcedureAdditionalCodes.Contains(code)) return true;
      }

      if (WrappedEntity.IsImport != IsImport)
        return true;

      // Scalar fields are compared through HasChanged, so a null on one side and an empty string
      // on the other is not a change.
      if (HasChanged(WrappedEntity.CommodityCode, CommodityCode)) return true;
      if (HasChanged(WrappedEntity.ProcedureCode, CpcCode)) return true;
      if (HasChanged(WrappedEntity.GoodsDescription, GoodsDescription)) return true;
      if (HasChanged(WrappedEntity.Preference, Preference)) return true;
      if (HasChanged(WrappedEntity.OriginCountry, OriginCountry)) return true;
      if (HasChanged(WrappedEntity.CountryOfPreferentialOrigin, CountryOfPreferentialOrigin)) return true;
      if (HasChanged(WrappedEntity.DispatchCountry, DispatchCountry)) return true;
      if (HasChanged(WrappedEntity.DestinationCountry, DestinationCountry)) return true;
      return false;
    }

    private bool HasChanged(string value1, string value2)
    {
      // For example, (null, "") returns false, while ("X", "") and ("X", "Y") return true.
      if (string.IsNullOrEmpty(value1) && string.IsNullOrEmpty(value2))
        return false;

      return value1 != value2;
    }
  }
}
