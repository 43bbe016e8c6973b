namespace GarveVik {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarveVik.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddressNullError {
            get {
                return ResourceManager.GetString("AddressNullError", resourceCulture);
            }
        }
        
        internal static string EmptyAccessDBPath {
            get {
                return ResourceManager.GetString("EmptyAccessDBPath", resourceCulture);
            }
        }
        
        internal static string FacilityNameNullError {
            get {
                return ResourceManager.GetString("FacilityNameNullError", resourceCulture);
            }
        }
        
        internal static string NewAccessDBPath {
            get {
                return ResourceManager.GetString("NewAccessDBPath", resourceCulture);
            }
        }
        
        internal static string OfflineKey {
            get {
                return ResourceManager.GetString("OfflineKey", resourceCulture);
            }
        }
        
        internal static string ServiceModeKey {
            get {
                return ResourceManager.GetString("ServiceModeKey", resourceCulture);
            }
        }
    }
}
