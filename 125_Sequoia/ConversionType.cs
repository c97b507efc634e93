namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// The possible conversion types.
    /// </summary>
    /// <remarks>
    /// There are many ways to convert between messages and objects. The conversion types defined here are used by
    /// classes that support several conversion methods.
    /// </remarks>
    public enum ConversionType
    {
        /// <summary>
        /// Convert from a message to a set of objects.
        /// </summary>
        AtoB = 0,

        /// <summary>
        /// Convert from a set of objects to a message.
        /// </summary>
        BtoA,

        /// <summary>
        /// Convert a set of objects to their CNI presentations so that they may be manipulated.
        /// </summary>
        BtoC,

        /// <summary>
        /// Convert from a set of CNI objects (as from ConversionType.BtoC or a database) back to their original format.
        /// </summary>
        CtoB,

        /// <summary>
        /// Convert from an array of bytes to a UTIC message object
        /// </summary>
        BtoUTIC,
		
        /// <summary>
        /// Convert from a message to a UTIC message object
        /// </summary>
        AtoUTIC,
		
        /// <summary>
        /// Convert from a UTIC message to a set of objects.
        /// </summary>
        UTICtoB,
		
        /// <summary>
        /// Convert from a UTIC message to a message.
        /// </summary>
        UTICtoA
    }
}
