/*
 * Runs a dialog where the user picks a depositor, a warehouse site, a data source file and a
 * translator for importing removal data. SetPresenter attaches the presenter's depositor lookup
 * and accept commands to the depositor search button and OK, and SetBindingSource binds the four
 * editors to a view object whose setters raise change notifications. The key press and file button
 * handlers use the presenter without a null check, so SetPresenter must run before the user can
 * interact. When a sites or translators list has exactly one entry, the view object selects it;
 * Validate returns one error for each missing field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor
{
  public partial class ImportWarehouseRemovalDataView : XtraUserControl, IImportWarehouseRemovalDataView, IViewInfoProvider, INotifyWindowClosed
  {
    private IImportWarehouseRemovalDataPresenter m_Presenter;

    public ImportWarehouseRemovalDataView()
    {
      InitializeComponent();
    }

    #region IImportWarehouseRemovalDataView Members

    public void SetPresenter(IImportWarehouseRemovalDataPresenter presenter)
    {
      m_Presenter = presenter;
      // Index 0 is the glyph search button, the first button added in the designer; index 1, the
      // Delete button, is handled in OnDepositorButtonClick instead.
      ButtonEditButtonClickedCommandBinder.Bind(
        m_Presenter.LookupDepositorCommand,
        btnDepositor,
        0,
        searchButton => searchButton.Text);

      SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
    }

    public void SetBindingSource(ImportWarehouseRemovalDataViewObject viewObject)
    {
      // OnValidation pushes typed depositor text to DepositorDisplayName only when the editor
      // validates, not on each keystroke as the other three bindings do.
      btnDepositor.DataBindings.Add(
        Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
        viewObject,
        Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.DepositorDisplayName),
        false,
        DataSourceUpdateMode.OnValidation);

      beExternalFile.DataBindings.Add(
        Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
        viewObject,
        Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.DataSourceFilename),
        false,
        DataSourceUpdateMode.OnPropertyChanged);

      cboTranslators.DataBindings.Add(
        Utilities.GetMemberName<ComboBoxEdit>(x => x.EditValue),
        viewObject,
        Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.SelectedTranslator),
        false,
        DataSourceUpdateMode.OnPropertyChanged
        );

      lueWarehouseSite.DataBindings.Add(
        Utilities.GetMemberName<LookUpEdit>(x => x.EditValue),
        viewObject,
        Utilities.GetMemberName<ImportWarehouseRemovalDataViewObject>(x => x.SelectedWarehouseSite),
        false,
        DataSourceUpdateMode.OnPropertyChanged);

      lueWarehouseSite.Properties.DataSource = viewObject.AvailableSites;
      // The lookup shows one column, the site's SiteName, with "Select Site" as its header.
      lueWarehouseSite.Properties.Columns.Add(
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
          Utilities.GetMemberName<WarehouseSiteViewObject>(
              x => x.SiteName), "Select Site"));

      // Items are copied once, at bind time, so a list assigned to AvailableTranslators afterwards
      // does not reach the combo.
      foreach(string translatorName in viewObject.AvailableTranslators)
      {
        cboTranslators.Properties.Items.Add(translatorName);
      }
    }

    public string GetDataSourceFilename(string fileExtension, string initialSearchDirectory)
    {
      // For example, fileExtension "csv" gives the filter "csv files | *.csv".
      string fileType = string.Format("{0} files | *.{1}", fileExtension, fileExtension);
      FileDialog ofd = new OpenFileDialog { Filter = fileType, InitialDirectory = initialSearchDirectory, Multiselect = false };

      // A cancelled dialog yields string.Empty, which ValidateDataSourceFileName treats as
      // missing.
      return ofd.ShowDialog() == DialogResult.OK
        ? ofd.FileName
        : string.Empty;
    }

    #endregion

    #region IViewInfoProvider Members

    IViewInfo IViewInfoProvider.GetViewInfo()
    {
      // The host window is asked for a 460 by 300 size, which is also its minimum, with no
      // maximise or minimise box and a taskbar entry.
      ViewInfo viewInfo = new ViewInfo { { "info://caption", "Import Removal Data" }, { "info://requestedSize", new System.Drawing.Size(460, 300) }, { "info://minimumSize", new System.Drawing.Size(460, 300) } };
      viewInfo.Add("info://showMaximiseBox", false);
      viewInfo.Add("info://showMinimiseBox", false);
      viewInfo.Add("info://showInTaskBar", true);

      return viewInfo;
    }

    #endregion

    #region INotifyWindowClosed Members

    public void HostClosed()
    {
      // Both command bindings are removed before the close is forwarded; the presenter is called
      // only if one was set.
      SimpleButtonClickCommandBinder.Unbind(btnOk);
      ButtonEditButtonClickedCommandBinder.Unbind(btnDepositor);
      m_Presenter?.HostClosed();
    }

    #endregion

    void OnDepositorButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (e.Button.Index == 1) // X button - clears the search
      {
        // This clears only the editor; Depositor and DepositorId on the view object are not
        // changed here.
        btnDepositor.EditValue = null;
      }
    }

    void OnDepositorKeyPress(object sender, KeyPressEventArgs e)
    {
      if(e.KeyChar != '?')
      {
        return;
      }

      // Marking the key handled keeps the '?' out of the text, so the lookup receives only what
      // was typed before it.
      e.Handled = true;
      m_Presenter.LookupDepositorCommand.Execute(btnDepositor.Text);
    }

    void OnDataSourceButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Any button on the file editor runs the presenter's command, with no parameter.
      m_Presenter.GetDataSourceCommand.Execute(null);
    }

    bool IImportWarehouseRemovalDataView.Validate()
    {
      // Forwards to the control's own Validate, which raises validation for the focused editor and
      // so pushes OnValidation bindings such as the depositor name.
      return base.Validate();
    }
  }

  /// <summary>
  /// Holds the dialog's choices. Each setter returns early on an equal value (reference equality
  /// for objects, ordinal comparison for strings), so PropertyChanged fires only on a real change.
  /// </summary>
  public class ImportWarehouseRemovalDataViewObject : INotifyPropertyChanged
  {
    private WarehouseSiteViewObject m_SelectedWarehouseSite;
    private Common.Domain.Entities.Lookup.IWarehouseSiteLookup m_SelectedSite;
    private IList<WarehouseSiteViewObject> m_AvailableSites;
    private string m_DepositorDisplayName;
    private Common.Domain.Entities.Lookup.IAccountLookup m_Depositor;
    private Guid m_DepositorId;
    private string m_DataSourceFilename;

    public IList<WarehouseSiteViewObject> AvailableSites
    {
      get { return m_AvailableSites; }
      set
      {
        if (AvailableSites == value)
        {
          return;
        }

        m_AvailableSites = value;
        
        // With exactly one site it is selected, which also sets SelectedSite; those notifications
        // fire before AvailableSites'. Zero or several sites leave the selection as it is.
        if(m_AvailableSites.Count == 1)
        {
          SelectedWarehouseSite = m_AvailableSites[0];
        }

        OnPropertyChanged("AvailableSites");
      }
    }

    public WarehouseSiteViewObject SelectedWarehouseSite
    {
      get { return m_SelectedWarehouseSite; }
      set
      {
        if (m_SelectedWarehouseSite == value)
        {
          return;
        }

        m_SelectedWarehouseSite = value;
        OnPropertyChanged("SelectedWarehouseSite");

        // Keeps SelectedSite in step: a null selection clears it, otherwise it takes the site's
        // WarehouseSite.
        SelectedSite = value?.WarehouseSite;
      }
    }

    public Common.Domain.Entities.Lookup.IWarehouseSiteLookup SelectedSite
    {
      get { return m_SelectedSite; }
      set
      {
        if (m_SelectedSite == value)
        {
          return;
        }

        m_SelectedSite = value;
        OnPropertyChanged("SelectedSite");
      }
    }

    /// <summary>
    /// Validate does not check DepositorId; only Depositor is required.
    /// </summary>
    public Guid DepositorId
    {
      get { return m_DepositorId; }
      set
      {
        if (m_DepositorId == value)
        {
          return;
        }

        m_DepositorId = value;
        OnPropertyChanged("DepositorId");
      }
    }

    public Common.Domain.Entities.Lookup.IAccountLookup Depositor
    {
      get { return m_Depositor; }
      set
      {
        if (m_Depositor == value)
        {
          return;
        }

        m_Depositor = value;
        OnPropertyChanged("Depositor");
      }
    }

    /// <summary>
    /// The text shown in the depositor editor; it is separate from Depositor, so a typed name alone
    /// does not pass validation.
    /// </summary>
    public string DepositorDisplayName
    {
      get { return m_DepositorDisplayName; }
      set
      {
        if (string.Equals(m_DepositorDisplayName, value, StringComparison.Ordinal))
        {
          return;
        }

        m_DepositorDisplayName = value;
        OnPropertyChanged("DepositorDisplayName");
      }
    }

    public string DataSourceFilename
    {
      get { return m_DataSourceFilename; }
      set
      {
        if (string.Equals(m_DataSourceFilename, value, StringComparison.Ordinal))
        {
          return;
        }

        m_DataSourceFilename = value;
        OnPropertyChanged("DataSourceFilename");
      }
    }

    private IList<string> m_AvailableTranslators;

    public IList<string> AvailableTranslators
    {
      get { return m_AvailableTranslators; }
      set
      {
        if (AvailableTranslators == value)
        {
          return;
        }

        m_AvailableTranslators = value;

        // Same rule as AvailableSites: a single translator is selected.
        if (m_AvailableTranslators.Count == 1)
        {
          SelectedTranslator = m_AvailableTranslators[0];
        }

        OnPropertyChanged("AvailableTranslators");
      }
    }

    private string m_SelectedTranslator;

    public string SelectedTranslator
    {
      get { return m_SelectedTranslator; }
      set
      {
        if (string.Equals(m_SelectedTranslator, value, StringComparison.Ordinal))
        {
          return;
        }

        m_SelectedTranslator = value;
        OnPropertyChanged("SelectedTranslator");
      }
    }

    public ImportWarehouseRemovalDataViewObject()
    {
      // Starting with empty lists lets the Count checks and the translator loop in
      // SetBindingSource run on a fresh object; empty lists select nothing.
      AvailableSites = new List<WarehouseSiteViewObject>();
      AvailableTranslators = new List<string>();
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    readonly IList<FailedValidationResult> m_ValidationErrors = new List<FailedValidationResult>();
    /// <summary>
    /// The same list is cleared and refilled on each call, so the returned sequence changes when
    /// Validate runs again. With nothing filled in, it holds four errors in the order depositor,
    /// site, file, translator.
    /// </summary>
    public IEnumerable<FailedValidationResult> Validate()
    {
      m_ValidationErrors.Clear();

      ValidateDepositor();
      ValidateSite();
      ValidateDataSourceFileName();
      ValidateTranslator();

      return m_ValidationErrors;
    }

    private void ValidateDepositor()
    {
      if (Depositor == null)
      {
        AddError("Depositor is mandatory");
      }
    }

    private void ValidateSite()
    {
      // Checks SelectedSite, which follows SelectedWarehouseSite, so choosing a site in the lookup
      // satisfies it.
      if (SelectedSite == null)
      {
        AddError("Site is mandatory");
        return;
      }
    }

    private void ValidateDataSourceFileName()
    {
      // Both null and the empty string count as missing.
      if (string.IsNullOrEmpty(DataSourceFilename))
      {
        AddError("Data source file name is mandatory");
        return;
      }

    }

    private void ValidateTranslator()
    {
      if (string.IsNullOrEmpty(SelectedTranslator))
      {
        AddError("Translator is mandatory");
        return;
      }
    }

    private void AddError(string errorMessage)
    {
      // Every error is recorded with the Error type; no warnings are produced.
      m_ValidationErrors.Add(
        new FailedValidationResult
          {
            ErrorMessage = errorMessage, 
            ErrorType = FailedValidationType.Error
          });
    }
  }
}
