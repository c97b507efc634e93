/*
 * Exposes the gateway connection settings as attributes of a System.Configuration element and
 * raises PropertyChanged from every setter. Each property reads and writes the base
 * ConfigurationElement indexer, using a constant that names the configuration attribute. The
 * integer getters return a fixed fallback when the configuration system throws
 * ConfigurationErrorsException: 0 for the two ports and 30 for the poll and retry intervals.
 * Setters store the value first and then notify subscribers through RaisePropertyChanged.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using CYRETIX.Common;

    /// <summary>
    /// Gateway connection configuration element
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Documentation", "SA1600:Elements should be documented", Justification = "Elements are self-explanatory")]
    public class GatewayConnectionElement : ConfigurationElement, INotifyPropertyChanged
    {
        /// <summary>
        /// Configuration item for ccsukHostAddress
        /// </summary>
        internal const string CcsukHostAddressAttributeName = "ccsukHostAddress";

        /// <summary>
        /// Configuration item for ccsukPort
        /// </summary>
        internal const string CcsukPortAttributeName = "ccsukPort";

        /// <summary>
        /// Configuration item for localPort
        /// </summary>
        internal const string LocalPortAttributeName = "localPort";

        /// <summary>
        /// Configuration item for participantAddress
        /// </summary>
        internal const string ParticipantAddressAttributeName = "participantAddress";

        /// <summary>
        /// Configuration item for pollInterval
        /// </summary>
        internal const string PollIntervalAttributeName = "pollInterval";

        /// <summary>
        /// Configuration item for connectionRetryInterval
        /// </summary>
        internal const string ConnectionRetryIntervalAttributeName = "connectionRetryInterval";

        /// <summary>
        /// Gets or sets address of CCSUK gateway
        /// </summary>
        [ConfigurationProperty(CcsukHostAddressAttributeName, IsRequired = true, IsKey = false)]
        [SuppressMessage("Gendarme.Rules.Design", "PreferTypeSafeEventDelegatesRule", Justification = "It's INotifyPropertyChanged - it has to be this way.")]
        public string CcsukHostAddress
        {
            // The attribute name constant is the key in the configuration file, so changing its
            // text changes which attribute is read and written.
            get { return (string)this[CcsukHostAddressAttributeName]; }
            // The value is stored before the event is raised, so handlers that read the property
            // see the new value. The event fires even when the assigned value equals the old one.
            set { this[CcsukHostAddressAttributeName] = value; this.RaisePropertyChanged(this.GetMemberName(x => x.CcsukHostAddress)); }
        }

        /// <summary>
        /// Gets or sets port number of the CCSUK gateway
        /// </summary>
        [ConfigurationProperty(CcsukPortAttributeName, IsRequired = false, IsKey = false)]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Message below")]
        public int CcsukPort
        {
            get
            {
                try
                {
                    // Only ConfigurationErrorsException is caught; any other exception from the
                    // read or the unboxing cast propagates to the caller.
                    return (int)this[CcsukPortAttributeName];
                }
                catch (ConfigurationErrorsException)
                {
                    // A port that cannot be read comes back as 0 and gives no error to the caller.
                    return 0;
                }
            }

            set { this[CcsukPortAttributeName] = value; this.RaisePropertyChanged(this.GetMemberName(x => x.CcsukPort)); }
        }

        /// <summary>
        /// Gets or sets local port number
        /// </summary>
        [ConfigurationProperty(LocalPortAttributeName, IsRequired = false, IsKey = false)]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Message below")]
        public int LocalPort
        {
            get
            {
                try
                {
                    return (int)this[LocalPortAttributeName];
                }
                catch (ConfigurationErrorsException)
                {
                    return 0;
                }
            }

            set { this[LocalPortAttributeName] = value; this.RaisePropertyChanged(this.GetMemberName(x => x.LocalPort)); }
        }

        /// <summary>
        /// Gets or sets participant address
        /// </summary>
        [ConfigurationProperty(ParticipantAddressAttributeName, IsRequired = false, IsKey = false)]
        [SuppressMessage("Gendarme.Rules.Design", "PreferTypeSafeEventDelegatesRule", Justification = "It's INotifyPropertyChanged - it has to be this way.")]
        public string ParticipantAddress
        {
            get { return (string)this[ParticipantAddressAttributeName]; }
            set { this[ParticipantAddressAttributeName] = value; this.RaisePropertyChanged(this.GetMemberName(x => x.ParticipantAddress)); }
        }

        /// <summary>
        /// Gets or sets poll interval in seconds for CCSUK messages
        /// </summary>
        [ConfigurationProperty(PollIntervalAttributeName, IsRequired = false, IsKey = false)]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Message below")]
        public int PollInterval
        {
            get
            {
                try
                {
                    // The same pattern as the port getters, but with a different fallback value.
                    return (int)this[PollIntervalAttributeName];
                }
                catch (ConfigurationErrorsException)
                {
                    // An unreadable poll interval falls back to 30 rather than 0.
                    return 30;
                }
            }

            set { this[PollIntervalAttributeName] = value; this.RaisePropertyChanged(this.GetMemberName(x => x.PollInterval)); }
        }

        /// <summary>
        /// Gets or sets retry interval
        /// </summary>
        [ConfigurationProperty(ConnectionRetryIntervalAttributeName, IsRequired = false, IsKey = false)]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Message below")]
        public int ConnectionRetryInterval
        {
            get
            {
                try
                {
                    return (int)this[ConnectionRetryIntervalAttributeName];
                }
                catch (ConfigurationErrorsException)
                {
                    // An unreadable retry interval also falls back to 30.
                    return 30;
                }
            }

            set { this[ConnectionRetryIntervalAttributeName] = value; this.RaisePropertyChanged(this.GetMemberName(x => x.ConnectionRetryInterval)); }
        }

        /// <summary>
        /// Every setter calls this helper with the property name from GetMemberName. The null check
        /// skips raising the event when nothing has subscribed.
        /// </summary>
        private void RaisePropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion        
    }
}
