namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    /// <summary>
    /// Defines the length of the party controls fields.
    /// </summary>
    public class PartyControlFieldLengthArgs
    {
        /// <summary>
        /// Gets or sets the maximum length for the Id number field.
        /// </summary>
        public int? IdentificationNumberLength { get; set; }

        /// <summary>
        /// Gets or sets the maximum length for the Name field.
        /// </summary>
        public int? NameLength { get; set; }

        /// <summary>
        /// Gets or sets the maximum length for the Street field.
        /// </summary>
        public int? StreetLength { get; set; }

        /// <summary>
        /// Gets or sets the maximum length for the City field.
        /// </summary>
        public int? CityLength { get; set; }

        /// <summary>
        /// Gets or sets the maximum length for the PostCode field.
        /// </summary>
        public int? PostCodeLength { get; set; }
    }
}
