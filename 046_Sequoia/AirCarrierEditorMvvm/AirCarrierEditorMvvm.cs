/*
 * Declares the view and presenter contracts for the MVVM air carrier editor. The view binds to any
 * object as its data source instead of a BindingSource, and through ISynchronizeInvoke lets
 * callers marshal work onto its UI thread. IsBusy is a flag on the view that can be both read and
 * set.
 */
namespace CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm
{
  using System.Windows.Forms;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Data.Contracts;
  using CYRETIX.Sequoia.Client.Interface.Views;
  using CYRETIX.Sequoia.Client.Session;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
  using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

  #region Interfaces

  public interface IAirCarrierEditorView :
    ISequoiaView,
    Composite.WinForms.Views.INotifyWindowClosing,
    Composite.WinForms.Views.INotifyWindowClosed,
    IViewInfoProvider,
    System.ComponentModel.ISynchronizeInvoke
  {
    /// <summary>
    /// Takes object rather than BindingSource, so any data source the view's binding accepts can be
    /// passed in.
    /// </summary>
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
    /// <summary>
    /// Cancel is passed by ref, so the presenter's choice reaches the host once the call returns.
    /// </summary>
    void HostClosing(ref bool cancel);
    void HostClosed();
  }

  #endregion

  // AirCarrierEditorViewObject: built from AirCarrierEditorMvvm/AirCarrierEditorViewObject.cs (the presenter's constructor form; this copy of another version derived from a StaticDataEditorViewObject that no file holds)
}
