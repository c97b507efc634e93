namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
  using BusinessObjectModel;
  using Infrastructure.DevForce.Services;

  public interface IConsigneeWarehousePremisesDefaulter
  {
    /// <summary>
    /// Applies the default warehouse to a DeclarationParty with an AddressType of PD or WS if the CpcCode supplied is not an EPZ or PRW CPC.
    /// </summary>
    /// <param name="parentDeclaration">
    /// The declaration being edited.
    /// </param>
    /// <param name="customsProcedureCode">
    /// The customs procedure code to verify.
    /// </param>
    /// <param name="persistenceController">
    /// The controller to use for persisting entities.
    /// </param>
    void SetWarehousePremisesFromCpc(Declaration parentDeclaration, string customsProcedureCode, IPersistenceController persistenceController);
  }
}
