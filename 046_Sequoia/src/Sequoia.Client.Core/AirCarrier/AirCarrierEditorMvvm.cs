namespace CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm
{
  using System.Windows.Forms;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Data.Contracts;
  using CYRETIX.Sequoia.Client.Interface.Views;
  using CYRETIX.Sequoia.Client.Session;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Composite.WinForms.ViewModel;
  using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
  using CYRETIX.Sequoia.Common.Domain.Entities.AirCarriers;
  using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

  #region Interfaces

  public interface IAirCarrierEditorView :
    ISequoiaView,
    Composite.WinForms.Views.INotifyWindowClosing,
    Composite.WinForms.Views.INotifyWindowClosed,
    IViewInfoProvider,
    System.ComponentModel.ISynchronizeInvoke
  {
    void SetBindingSource(object dataSource);
    void SetPresenter(IAirCarrierEditorPresenter presenter);
    bool Validate();
    bool IsBusy { get; set; }
    void DisableNaturalKeyFields();
  }

  public interface IAirCarrierEditorPresenter : IStaticDataEditorPresenter
  {
    ICommand NewCommand { get; set; }
    ICommand SaveCommand { get; set; }
    ICommand DeleteCommand { get; set; }
    void HostClosing(ref bool cancel);
    void HostClosed();
  }

  #endregion

  public class AirCarrierEditorViewObject : StaticDataEditorViewObject, IAirCarrierEditorViewModel
  {
    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Code { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Name { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string IcaoCode { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public bool SendFhl { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public bool SendFwb { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string AirWaybillPrefix { get; set; }

    #region Address Information
    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Street1 { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Street2 { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Street3 { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string City { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string State { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string PostCode { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public ICountry Country { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Telephone { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Fax { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Email { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string Website { get; set; }
    #endregion

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string FhlPimaAddress { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string FwbPimaAddress { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string AccountNumber { get; set; }

    [SequoiaEntityPropertyMapperAttribute]
    [SetDirtyFlagAttribute]
    public string FwbVersion { get; set; }
  }
}
