/*
 * Sets up CPC code predictive text for import or C88 modes, passing the provider to a registration
 * callback; TearDown releases it.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.PredictiveText
{
  using System;
  using Infrastructure.PredictiveText;

  public interface ISequoiaEntityCpcCodePredictiveTextManager
  {
    bool IsImportCpc { get; set; }
    
    bool C88EntryType { get; set; }

    void SetupCpcCodePredictiveText(Action<ISequoiaEntityPredictiveTextProvider> registrationCallback);

    void TearDown();
  }
}
