namespace CYRETIX.Sequoia.Gateways.Ncts.Common.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Gateways.Ncts.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ApplicationSettingsPresenterNctsGatewayFriendlyName {
            get {
                return ResourceManager.GetString("ApplicationSettingsPresenterNctsGatewayFriendlyName", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsTabName {
            get {
                return ResourceManager.GetString("ApplicationSettingsTabName", resourceCulture);
            }
        }
        
        public static string BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage {
            get {
                return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage", resourceCulture);
            }
        }
        
        public static string BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle {
            get {
                return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle", resourceCulture);
            }
        }
        
        public static string BadgeSettingsPresenterChiefRoleInputMessage {
            get {
                return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleInputMessage", resourceCulture);
            }
        }
        
        public static string BadgeSettingsPresenterChiefRoleInputTitle {
            get {
                return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleInputTitle", resourceCulture);
            }
        }
        
        public static string BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage {
            get {
                return ResourceManager.GetString("BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage", resourceCulture);
            }
        }
        
        public static string BadgeSettingsTabName {
            get {
                return ResourceManager.GetString("BadgeSettingsTabName", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap imgGateway {
            get {
                object obj = ResourceManager.GetObject("imgGateway", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NctsGatewayHostInstallerServiceInstallerDescription {
            get {
                return ResourceManager.GetString("NctsGatewayHostInstallerServiceInstallerDescription", resourceCulture);
            }
        }
        
        public static string NctsGatewayHostInstallerServiceInstallerDisplayName {
            get {
                return ResourceManager.GetString("NctsGatewayHostInstallerServiceInstallerDisplayName", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsApplicationProxyServerNotSpecifiedMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsApplicationProxyServerNotSpecifiedMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsValidatorBadgeChiefRoleValidationMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsValidatorBadgeChiefRoleValidationMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsValidatorBadgeInterrogationCodeValidationMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsValidatorBadgeInterrogationCodeValidationMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsValidatorBadgeLoginNameValidationMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsValidatorBadgeLoginNameValidationMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsValidatorBadgePasswordValidationMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsValidatorBadgePasswordValidationMessage", resourceCulture);
            }
        }
        
        public static string NctsGatewaySettingsValidatorBadgeResponseQueueValidationMessage {
            get {
                return ResourceManager.GetString("NctsGatewaySettingsValidatorBadgeResponseQueueValidationMessage", resourceCulture);
            }
        }
    }
}
