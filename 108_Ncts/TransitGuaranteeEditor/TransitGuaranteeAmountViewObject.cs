using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor
{
  public class TransitGuaranteeAmountViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
  {
    #region Private Fields

    private ITransitGuaranteeAmount m_WrappedEntity;
    #endregion

    #region Public Properties    
  
    public bool IsDirty { get; set; }
    public ISequoiaEntity WrappedEntity
    {
      get { return m_WrappedEntity; }
    }

    public decimal Amount
    {
      get
      {
        return m_WrappedEntity.Amount;
      }
      set
      {
        if (value == m_WrappedEntity.Amount)
          return;

        m_WrappedEntity.Amount = value;
        OnPropertyChanged(CYRETIX.Common.Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.Amount));
      }
    }

    public DateTime ValidFrom
    {
      get
      {
        return m_WrappedEntity.ValidFrom;
      }
      set
      {
        if (value == m_WrappedEntity.ValidFrom)
          return;

        m_WrappedEntity.ValidFrom = value;
        OnPropertyChanged(Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.ValidFrom));
      }
    }

    public DateTime? ValidTo
    {
      get
      {
        return m_WrappedEntity.ValidTo;
      }
      set
      {
        if (value == m_WrappedEntity.ValidTo)
          return;

        m_WrappedEntity.ValidTo = value;
        OnPropertyChanged(Utilities.GetMemberName<TransitGuaranteeAmountViewObject>(x => x.ValidTo));
      }
    }

    #endregion

    #region Implementation of IHasValidation

    /// <summary>
    /// Is currently valid.
    /// </summary>
    public bool? IsValid { get; set; }

    /// <summary>
    /// Has the instance been validated?
    /// </summary>
    public bool IsValidated { get; set; }

    /// <summary>
    /// Gets the validation errors.
    /// </summary>
    /// <value>The validation errors.</value>
    public IList<IValidationError> ValidationErrors { get; set; }

    /// <summary>
    /// Validates the wrapped entity
    /// </summary>
    /// <param name="context">Validation context</param>
    /// <param name="uiContext"></param>
    /// <returns>true if value correct</returns>
    public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
    {
      if (IsValidated)
        return ValidationErrors;

      ValidationErrors = WrappedEntity.Validate(context).ToList();
      IsValid = ValidationErrors.Any() ? false : true;

      if (PropertyChanged != null)
      {
        if (uiContext != null)
        {
          uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
        }
        else
        {
          PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
        }
      }

      return ValidationErrors;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Wraps the transit guarantee amount entity with a view object.
    /// </summary>
    /// <param name="guaranteeAmount"></param>
    public void WrapEntity(ITransitGuaranteeAmount guaranteeAmount)
    {
      m_WrappedEntity = guaranteeAmount;

      UpdateAllProperties();

      IsDirty = false;
    }
    #endregion

    #region Property Update Methods

    #region Private Methods

    /// <summary>
    /// Update all public properties by raising PropertyChanged handler
    /// </summary>
    private void UpdateAllProperties()
    {
      var properties = GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

      foreach (var propertyInfo in properties)
      {
        OnPropertyChanged(propertyInfo.Name);
      }
    }

    /// <summary>
    /// Indicates the property has been changed.
    /// Sets the dirty flag too.
    /// </summary>
    /// <param name="propertyName"></param>
    private void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      //Property related code has been put here because of the following reasons
      //1. IsDirty flag only effected by public property changed
      //2. Wrapped Entity is always not null. So when this line is put inside get/set - there might be change fired by update all properties
      IsDirty = true;
    }

    #endregion

    #endregion

    #region Implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
  }
}
