namespace CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation {
  using System;
  using System.ComponentModel;
  using Common.Domain.Entities.Lookup;

  /// <summary>
  /// Provides the data for the ConsolidatedSalesInvoiceCreationView.
  /// </summary>
  public class NewConsolidatedSalesInvoiceViewObject: INotifyPropertyChanged {
    /// <summary>
    /// Holds the SaleDateFrom.
    /// </summary>
    private DateTime m_SaleDateFrom;

    /// <summary>
    /// Gets or sets the invoicee company's lookup conditions.
    /// </summary>
    public IAccountLookup InvoiceeLookup {
      get {
        return m_InvoiceeLookup;
      }

      set {
        m_InvoiceeLookup = value;
        OnPropertyChanged("InvoiceeLookup");
      }
    }

    /// <summary>
    /// The invoicee lookup.
    /// </summary>
    private IAccountLookup m_InvoiceeLookup;

    /// <summary>
    /// Gets or sets the invoicee company's name.
    /// </summary>
    public string Invoicee {
      get {
        return m_Invoicee;
      }

      set {
        m_Invoicee = value;
        OnPropertyChanged("Invoicee");
      }
    }

    /// <summary>
    /// Gets or sets the invoicee id.
    /// </summary>
    public Guid InvoiceeId { get; set; }

    /// <summary>
    /// Gets or sets the date from which will be used as filter to get sales data.
    /// </summary>
    public DateTime SaleDateFrom {
      get { return m_SaleDateFrom; }
      set {
        m_SaleDateFrom = value;
        OnPropertyChanged("SaleDateFrom");
      }
    }

    /// <summary>
    /// Gets or sets the date to which will be used as filter to get sales data.
    /// </summary>
    public DateTime SaleDateTo {
      get { return m_SaleDateTo; }
      set {
        m_SaleDateTo = value;
        OnPropertyChanged("SaleDateTo");
      }
    }

    /// <summary>
    /// Holds the name of the invoicee.
    /// </summary>
    private string m_Invoicee;

    /// <summary>
    /// Holds the date to for the date range.
    /// </summary>
    private DateTime m_SaleDateTo;

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// This method is called by the Set accessor of each property,
    /// and raises the PropertyChanged event to indicate that a
    /// property value has changed.
    /// </summary>
    /// <param name="propertyName">Name of property.</param>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    #endregion
  }
}
