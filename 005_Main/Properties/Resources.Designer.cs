namespace CYRETIX.Sequoia.Client.Interface.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Client.Interface.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="Int", Justification="The method and property types are explicity strings and enums respectively.")]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        
        public static string CustomsWarehouseJobTaskViewTitle {
            get {
                return ResourceManager.GetString("CustomsWarehouseJobTaskViewTitle", resourceCulture);
            }
        }
        
        public static string IUnityContainerExtensionMethodsErrorMessage {
            get {
                return ResourceManager.GetString("IUnityContainerExtensionMethodsErrorMessage", resourceCulture);
            }
        }
        
        public static string IUnityContainerExtensionMethodsErrorMessageCaption {
            get {
                return ResourceManager.GetString("IUnityContainerExtensionMethodsErrorMessageCaption", resourceCulture);
            }
        }
        
        public static string IUnityContainerExtensionMethodsErrorMessageDetailWithName {
            get {
                return ResourceManager.GetString("IUnityContainerExtensionMethodsErrorMessageDetailWithName", resourceCulture);
            }
        }
        
        public static string IUnityContainerExtensionMethodsErrorMessageDetailWithoutName {
            get {
                return ResourceManager.GetString("IUnityContainerExtensionMethodsErrorMessageDetailWithoutName", resourceCulture);
            }
        }
    }
}
