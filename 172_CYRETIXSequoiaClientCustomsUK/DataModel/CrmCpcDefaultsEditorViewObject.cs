/*
 * Editable binding model for the CRM CPC default dialog. Populate attaches the entity and routes
 * its supervising office through the lookup setter. That setter writes the office back to the
 * entity, updates Name and raises change notifications for the derived address properties.
 * Validate delegates to the entity's own validation, records the errors and IsValid, and notifies
 * IsValid either through a UI context or directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.Common.AopPatterns.Common;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataModel
{
  public class CrmCpcDefaultsEditorViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
  {
    private ICrmCpcDefault m_CrmCpcDefault;

    private IQuasalixSupervisingOfficeLookup m_QuasalixSupervisingOfficeLookup;
    private string m_Name;
    private Guid m_QuasalixSupervisingOfficeId;

    public ISequoiaEntity WrappedEntity
    {
      get
      {
        return m_CrmCpcDefault;
      }
    }

    public bool IsDirty { get; set; }

    public bool? IsValid { get; set; }

    public bool IsValidated { get; set; }

    public IList<IValidationError> ValidationErrors { get; set; }
    public event PropertyChangedEventHandler PropertyChanged;
    [AspectTarget]
    public string CpcCode { get; set; }

    /// <summary>
    /// Street, City, PostCode and CountryCode have no fields and are read from this lookup, so the
    /// setter raises their change events by hand. A null lookup clears Name and makes all four read
    /// as empty strings.
    /// </summary>
    public IQuasalixSupervisingOfficeLookup QuasalixSupervisingOfficeLookup
    {
      get
      {
        return m_QuasalixSupervisingOfficeLookup;
      }
      set
      {
        m_QuasalixSupervisingOfficeLookup = value;
        // The entity is written only after Populate has attached one, so a lookup set before then
        // changes only this object.
        if (m_CrmCpcDefault != null)
        {
          m_CrmCpcDefault.QuasalixSupervisingOffice = m_QuasalixSupervisingOfficeLookup;
        }

        Name = m_QuasalixSupervisingOfficeLookup == null ? string.Empty : m_QuasalixSupervisingOfficeLookup.Name;

        RaisePropertyChanged("Street");
        RaisePropertyChanged("City");
        RaisePropertyChanged("PostCode");
        RaisePropertyChanged("CountryCode");

      }
    }

    public Guid QuasalixSupervisingOfficeId
    {
      get
      {
        return m_QuasalixSupervisingOfficeId;
      }
      set
      {
        m_QuasalixSupervisingOfficeId = value;
        RaisePropertyChanged("QuasalixSupervisingOfficeId");
      }
    }

    public string Name
    {
      get
      {
        return m_Name;
      }
      set
      {
        // Equal values are ignored, so reselecting an office with the same name raises no Name
        // event.
        if (m_Name == value)
        {
          return;
        }
        m_Name = value;
        RaisePropertyChanged("Name");
      }
    }

    public string Street
    {
      get
      {
        if (QuasalixSupervisingOfficeLookup != null)
        {
          return QuasalixSupervisingOfficeLookup.Street;
        }
        return string.Empty;
      }
    }

    public string City
    {
      get
      {
        if (QuasalixSupervisingOfficeLookup != null)
        {
          return QuasalixSupervisingOfficeLookup.City;
        }
        return string.Empty;
      }
    }

    public string PostCode
    {
      get
      {
        if (QuasalixSupervisingOfficeLookup != null)
        {
          return QuasalixSupervisingOfficeLookup.PostCode;
        }
        return string.Empty;
      }
    }

    public string CountryCode
    {
      get
      {
        if (QuasalixSupervisingOfficeLookup != null)
        {
          return QuasalixSupervisingOfficeLookup.CountryIsoCode;
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// This must run before Validate, because Validate reads WrappedEntity. The entity is stored
    /// first so the lookup setter writes back to it.
    /// </summary>
    public void Populate(ICrmCpcDefault crmCpcDefault)
    {
      m_CrmCpcDefault = crmCpcDefault;
      QuasalixSupervisingOfficeLookup = m_CrmCpcDefault.QuasalixSupervisingOffice;
    }

    public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
    {
      // The error list is kept in ValidationErrors, and IsValid becomes true only when that list
      // is empty.
      ValidationErrors = WrappedEntity.Validate(context).ToList();
      IsValid = !ValidationErrors.Any();

      if (PropertyChanged != null)
      {
        // With a UI context, the IsValid notification is handed to its SafeInvokeAsync; otherwise
        // it is raised directly on the calling thread.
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

    private void RaisePropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
