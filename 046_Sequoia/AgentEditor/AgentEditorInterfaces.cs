/*
 * Declares the agent editor's presenter and view pair: the presenter exposes new, save, delete and
 * lookup commands plus a persistence controller, while the view binds to a BindingSource,
 * validates input and can lock its natural-key fields.
 */
namespace CYRETIX.Sequoia.Client.Core.AgentEditor
{
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
  using CYRETIX.Sequoia.Client.Interface.Views;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  public interface IAgentEditorPresenter
  {
    ICommand NewCommand { get; set; }
    ICommand SaveCommand { get; set; }
    ICommand DeleteCommand { get; set; }
    ICommand LookupCountryCommand { get; }
    ICommand LookupIataPortCommand { get; }
    IPersistenceController PersistenceController { get; }
    /// <summary>
    /// Cancel is passed by ref, so a value the presenter assigns is seen by the host after the call
    /// returns.
    /// </summary>
    void HostClosing(ref bool cancel);
    void HostClosed();
  }

  public interface IAgentEditorView : ISequoiaView
  {
    void SetBindingSource(BindingSource source);
    void SetPresenter(IAgentEditorPresenter presenter);
    bool Validate();
    void ApplyListBuilder(IListBuilder listBuilder);
    void DisableNaturalKeyFields();
  }
}
