namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// An interface for the translator summary.
    /// </summary>
    public interface ITranslatorSummary
    {
        /// <summary>
        /// Gets the name of the translator.
        /// </summary>
        string TranslatorName { get; }

        /// <summary>
        /// Gets the description of the translator.
        /// </summary>
        string TranslatorDescription { get; }
    }
}
