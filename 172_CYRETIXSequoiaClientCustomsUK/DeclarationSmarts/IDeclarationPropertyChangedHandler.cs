/*
 * Handler keyed by property name and handled object type, invoked with the parent declaration, the
 * changed object and a persistence controller.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
  using System;
  using BusinessObjectModel;
  using Infrastructure.DevForce.Services;

  public interface IDeclarationPropertyChangedHandler
  {
    string PropertyName { get; }

    Type HandledObjectType { get; }

    void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController);
  }
}
