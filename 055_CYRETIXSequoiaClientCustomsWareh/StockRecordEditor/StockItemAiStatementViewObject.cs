/*
 * Wraps a stock item AI statement entity for an editor, keeping dirty and validation state plus
 * two display strings beside it, and raising PropertyChanged whenever any of them changes.
 * Validate delegates to the wrapped entity, stores the resulting error list and validity, then
 * notifies listeners either directly or marshalled through a supplied synchronisation object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
  public class StockItemAiStatementViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
  {
    #region Private Fields

    /// <summary>
    /// Set once by the constructor and exposed as WrappedEntity; Validate calls through it, so it
    /// must be non-null before validating.
    /// </summary>
    private readonly IStockItemAiStatement m_WrappedStockItemAiStatement = null;
    #endregion

    #region IHasDirtyData Members

    private bool m_IsDirty;
    public bool IsDirty
    {
      get
      {
        return m_IsDirty;
      }
      set
      {
        // Equal values return early, so reassigning the current value raises no event.
        if (m_IsDirty == value)
          return;

        m_IsDirty = value;
        this.OnPropertyChanged("IsDirty");
      }
    }
    #endregion

    #region ISequoiaEntityWrapper Members

    public ISequoiaEntity WrappedEntity
    {
      get
      {
        return this.m_WrappedStockItemAiStatement;
      }
    }
    #endregion

    #region IHasValidationErrors Members

    /// <summary>
    /// Stays null until Validate runs or a caller assigns it.
    /// </summary>
    private bool? m_IsValid;
    public bool? IsValid
    {
      get
      {
        return m_IsValid;
      }
      set
      {
        if (m_IsValid == value)
          return;

        m_IsValid = value;
        this.OnPropertyChanged("IsValid");
      }
    }

    private bool m_IsValidated;
    public bool IsValidated
    {
      get
      {
        return m_IsValidated;
      }
      set
      {
        if (m_IsValidated == value)
          return;

        m_IsValidated = value;
        this.OnPropertyChanged("IsValidated");
      }
    }

    private IList<IValidationError> m_ValidationErrors;
    public IList<IValidationError> ValidationErrors
    {
      get
      {
        return m_ValidationErrors;
      }
      set
      {
        // Reference comparison: a new list with identical contents still counts as a change and
        // raises the event.
        if (m_ValidationErrors == value)
          return;

        m_ValidationErrors = value;
        this.OnPropertyChanged("ValidationErrors");
      }
    }
    #endregion

    #region Presentation Properties

    private string m_StatementCode;
    [NotifyPropertyChanged]
    public string AiStatementCode
    {
      get
      {
        return m_StatementCode;
      }
      set
      {
        // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" counts as a change and
        // raises the event.
        if (string.Equals(m_StatementCode, value, StringComparison.Ordinal))
          return;

        m_StatementCode = value;
        // GetMemberName turns the lambda into the name "AiStatementCode" for the event.
        this.OnPropertyChanged(this.GetMemberName(x => x.AiStatementCode));
      }
    }

    private string m_StatementText;
    [NotifyPropertyChanged]
    public string AiStatementText
    {
      get
      {
        return m_StatementText;
      }
      set
      {
        if (string.Equals(m_StatementText, value, StringComparison.Ordinal))
          return;

        m_StatementText = value;
        this.OnPropertyChanged(this.GetMemberName(x => x.AiStatementText));
      }
    }
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="StockItemAiStatementViewObject"/> class.
    /// </summary>
    /// <param name="aiStatement">The AI statement.</param>
    public StockItemAiStatementViewObject(IStockItemAiStatement aiStatement)
    {
      this.m_WrappedStockItemAiStatement = aiStatement;
    }

    #region IValidateableOnDemand Members

    public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
    {
      // Returns the cached errors without revalidating; Validate itself never sets IsValidated, so
      // this shortcut applies only when other code has set it.
      if (this.IsValidated)
        return this.ValidationErrors;

      // Writes the backing fields directly, bypassing the setters, so no events fire here; the
      // notifications are raised together below.
      this.m_ValidationErrors = this.WrappedEntity.Validate(context).ToList();
      // Zero errors gives true; one or more gives false.
      this.m_IsValid = !this.m_ValidationErrors.Any();

      if (this.PropertyChanged == null)
        return this.ValidationErrors;

      // With a context, the events are queued through SafeInvokeAsync and may fire after this
      // method has returned.
      if (uiContext != null)
        uiContext.SafeInvokeAsync(x => { this.OnPropertyChanged("ValidationErrors"); this.OnPropertyChanged(this.GetMemberName(y => y.IsValid)); });
      else
      {
        this.OnPropertyChanged("ValidationErrors");
        this.PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
      }

      return this.ValidationErrors;
    }
    #endregion

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    /// <summary>
    /// Notify clients that a property value has changed.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    public virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers, raising an event is a no-op.
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
