namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Interface that represents basic information about a translator so it can be used in a user interface.
    /// This should be attributed with <see cref="TranslatorSummaryAttribute"/>
    /// </summary>
    public interface ITranslatorSummary
    {
        #region Properties

        /// <summary>
        /// Gets the name of the translator.
        /// </summary>
        /// <value>The name of the translator.</value>
        string TranslatorName { get; }

        /// <summary>
        /// Gets the translator description.
        /// </summary>
        /// <value>The translator description.</value>
        string TranslatorDescription { get;  }
        #endregion

    }
}
