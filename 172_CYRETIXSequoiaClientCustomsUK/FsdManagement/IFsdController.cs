namespace CYRETIX.Sequoia.Client.Customs.UK.FsdManagement
{
  using System.Collections.Generic;
  using BusinessObjectModel;

  public interface IFsdController
  {
    void SetupFinalSupplementaryDeclaration(Declaration declaration, IEnumerable<object> objectsToSetupFrom);

    /// <summary>
    /// Saves changes to related Supplementary Declaration Summaries.
    /// </summary>
    /// <returns>
    /// Returns <b>true</b> if successful, else <b>false</b>.
    /// </returns>
    bool Save();

    void Dispose();
  }
}
