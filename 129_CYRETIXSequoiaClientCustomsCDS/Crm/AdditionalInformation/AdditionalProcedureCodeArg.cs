namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    /// <summary>
    /// Defines the Additional procedure Code  Parameters.
    /// </summary>
    public class AdditionalProcedureCodeArg
    {
        /// <summary>
        /// Gets the name of the Property for which the value is being set.
        /// </summary>
        /// <value>The name of the property to set.</value>
        public string PropertyNameToSet { get; private set; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalProcedureCodeArg"/> class.
        /// </summary>
        /// <param name="propertyNameToSet">The property name to set.</param>
        /// <param name="text">The text.</param>
        public AdditionalProcedureCodeArg(string propertyNameToSet, string text)
        {
            this.PropertyNameToSet = propertyNameToSet;
            this.Text = text;
        }
    }
}
