namespace CYRETIX.Sequoia.DataProviders.Worksheet.PetaPoco
{
  using CYRETIX.Sequoia.DataProvider.Contracts;

  /// <summary>
  /// Translator Summary
  /// </summary>
  public class TranslatorSummary : ITranslatorSummary
  {
    /// <summary>
    /// Gets or sets the name of the translator.
    /// </summary>
    /// <value>The name of the translator.</value>
    public string TranslatorName { get; set; }

    /// <summary>
    /// Gets or sets the translator description.
    /// </summary>
    /// <value>The translator description.</value>
    public string TranslatorDescription { get; set; }
  }
}
