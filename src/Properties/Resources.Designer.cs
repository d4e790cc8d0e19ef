namespace ValdeZo.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ValdeZo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static byte[] IRANSansX_Regular {
            get {
                return ((byte[])(ResourceManager.GetObject("IRANSansX_Regular")));
            }
        }
        
        internal static global::System.Drawing.Bitmap galnezo_logo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("galnezo_logo")));
            }
        }
    }
}
