/*
 * Offline import editor presenter: save, delete and account lookup commands, sub-type and site
 * lists, and create or open entry points.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
  using System.Collections;
  using System.Collections.Generic;
  using Common.Domain.Entities.Declaration;
  using Common.Domain.Entities.Lookup;
  using Composite.WinForms.Events;

  public interface IOliDeclarationPresenter
  {
    ICommand SaveCommand { get; }

    ICommand DeleteCommand { get; }

    ICommand LookupAccountCommand { get; }

    OliDeclarationViewObject ViewObject { get; }

    IEnumerable<IDeclarationTypeLookup> DeclarationSubTypes { get; }

    IList SitesList { get; }

    IOliDeclarationEditorView View { get; }

    /// <summary>
    /// Create starts from arbitrary source objects; Open starts from an existing declaration.
    /// </summary>
    void Create(IEnumerable<object> objectsToCreateFrom);

    void Open(IOfflineImportDeclaration declarationToOpen);

    /// <summary>
    /// cancel is passed by ref, so the presenter can stop the host closing.
    /// </summary>
    void HostClosing(ref bool cancel);

    void HostClosed();

    void CheckCpcCode(string cpcCode);
  }
}
