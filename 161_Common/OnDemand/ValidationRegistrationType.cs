namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    public enum ValidationRegistrationType
    {
        /// <summary>
        /// Validation rules of this type will only run on the server
        /// </summary>
        Server,

        /// <summary>
        /// The name the CDS declaration builder service host (057) uses for <see cref="Server"/>
        /// </summary>
        Network = Server,

        /// <summary>
        /// The name the declaration builder service host (042) uses for <see cref="Server"/>
        /// </summary>
        Use = Server,

        /// <summary>
        /// The name the message processing engine host (085) uses for <see cref="Server"/>
        /// </summary>
        ServiceSide = Server,

        /// <summary>
        /// Validation rules of this type will only run on the client
        /// </summary>
        Client,

        /// <summary>
        /// The name the toolbox's data importing add-in (044), which validates on the desktop, uses for <see cref="Client"/>
        /// </summary>
        Always = Client,

        /// <summary>
        /// This should not be used.  This indicates a programming error
        /// </summary>
        None,

        /// <summary>
        /// No rule providers are registered up front: the rules are found when they are asked for
        /// </summary>
        OnDemand
    }
}
