namespace CYRETIX.Sequoia.Common {
    /// <summary>
    /// Contract to enforce/support customised Broker Window security.
    /// In addition to signing on, the Browser Window's title is altered
    /// to stipulate thatthe client is a "Broker"
    /// </summary>
    public interface IClientIdentityService {

        /// <summary>
        /// Fetches a Client identity, be it "Sequoia Browser" or "Broker Portal"
        /// </summary>
        string ClientName { get; }
    }
}
