using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Reporting.PrintService.Properties;

namespace CYRETIX.Sequoia.Reporting.PrintService {
  /// <summary>
  ///   Represents the mapping of a report to a role.
  /// </summary>
  [Serializable]
  public class ReportToRoleMapping : INotifyPropertyChanged, IDataErrorInfo, IReportToRoleMapping {
    private const string ToStringFormat = "{0} for {1}";
    private string m_Badge;
    private readonly StringDictionary m_Errors = new StringDictionary();
    private string m_ReportName = string.Empty;
    private string m_Role = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="ReportToRoleMapping"/> class.
    /// </summary>
    public ReportToRoleMapping() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReportToRoleMapping"/> class.
    /// </summary>
    /// <param name="reportName">Name of the report.</param>
    /// <param name="role">The role.</param>
    public ReportToRoleMapping(string reportName, string role) {
      ReportName = reportName;
      Role = role;
    }

    //// here lies the IDataErrorInfo implementation

    /// <summary>
    /// Gets the <see cref="System.String"/> at the specified column name.
    /// </summary>
    /// <value></value>
    public string this[string columnName] {
      get {
        string errorMessage = string.Empty;
        if (m_Errors.ContainsKey(columnName)) {
          errorMessage = m_Errors[columnName];
        }

        return errorMessage;
      }
    }

    /// <summary>
    /// Gets an error message indicating what is wrong with this object.
    /// </summary>
    /// <value>This object has no error, because we handle all errors at a 
    /// more granular level.</value>
    public string Error {
      get {
        return string.Empty;
      }
    }

    /// <summary>
    /// Gets or sets the name of the report.
    /// </summary>
    /// <value>The name of the report.</value>
    [DataMember]
    public string ReportName {
      get { return m_ReportName; }
      set {
        if (string.IsNullOrEmpty(value)) {
          m_Errors[this.GetMemberName(m => m.ReportName)] = PrintEngineResources.ReportNameCannotBeEmpty;
        } else if (m_Errors.ContainsKey(this.GetMemberName(m => m.ReportName))) {
          m_Errors.Remove(this.GetMemberName(m => m.ReportName));
        }

        m_ReportName = value;
        OnPropertyChanged(this.GetMemberName(m => m.ReportName));
      }
    }

    /// <summary>
    /// Gets or sets the role.
    /// </summary>
    /// <value>The role.</value>
    [DataMember]
    public string Role {
      get { return m_Role; }
      set {
        if (string.IsNullOrEmpty(value)) {
          m_Errors[this.GetMemberName(m => m.Role)] = PrintEngineResources.RoleCannotBeEmpty;
        } else if (m_Errors.ContainsKey(this.GetMemberName(m => m.Role))) {
          m_Errors.Remove(this.GetMemberName(m => m.Role));
        }

        m_Role = value;
        OnPropertyChanged(this.GetMemberName(m => m.Role));
      }
    }

    /// <summary>
    /// Gets or sets the badge.
    /// </summary>
    /// <value>The badge.</value>
    [DataMember]
    public string Badge {
      get {
        return m_Badge;
      }
      set {
        if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(Role)) {
          m_Errors[this.GetMemberName(m => m.Badge)] = Resources.BadgeMustBePopulatedErrorMessage;
        } else if (m_Errors.ContainsKey(this.GetMemberName(m => m.Badge))) {
          m_Errors.Remove(this.GetMemberName(m => m.Badge));
        }

        m_Badge = value;
        OnPropertyChanged(this.GetMemberName(m => m.Badge));
      }
    }

    /// <summary>
    /// Clones this instance.
    /// </summary>
    /// <returns>An instance of the <see cref="IReportToRoleMapping"/> interface.</returns>
    public IReportToRoleMapping Clone() {
      return new ReportToRoleMapping {
        ReportName = ReportName, 
        Role = Role,
        Badge = Badge
      };
    }

    /// <summary>
    /// Checks whether this instance is valid.
    /// </summary>
    /// <returns>True if valid, false otherwise.</returns>
    public bool IsValid() {
      bool isValid = true;

      if (m_Errors.Count > 0) {
        isValid = false;
      }

      return isValid;
    }

    /// <summary>
    /// Called when [property changed].
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    public void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
    public override string ToString() {
      return string.Format(ToStringFormat, ReportName, Role);
    }

    ///<summary>
    /// Occurs when a property value changes.
    ///</summary>
    public event PropertyChangedEventHandler PropertyChanged;
  }
}
