namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
  using BusinessObjectModel;
  using BusinessObjectModel.Validation;
  using Infrastructure.DevForce.Services;

  /// <summary>
  /// Provides a controller to connect up methods to bindable object property changed events.
  /// </summary>
  public interface IDeclarationPropertyChangedController
  {
    /// <summary>
    /// Binds the specified business object to the controller.
    /// This controller looks up the business object type and attempts to find a compatible implementor of IDeclarationPropertyChangedHandlerProvider.
    /// If one is found it handles the connecting up of business objects PropertyChanged event handler for the property in the specified implementor IDeclarationPropertyChangedHandlerProvider.
    /// </summary>
    /// <param name="businessObjectToBindTo">
    /// The business object to bind to.
    /// </param>
    /// <param name="declarationType">
    /// The type of declaration being managed.
    /// </param>
    /// <param name="persistenceController">
    /// The persistence controller.
    /// </param>
    void Bind(IValidatableBusinessObject businessObjectToBindTo, string declarationType, IPersistenceController persistenceController);

    /// <summary>
    /// Unbinds the current business object from the controller.
    /// </summary>
    void Unbind();
  }
}
