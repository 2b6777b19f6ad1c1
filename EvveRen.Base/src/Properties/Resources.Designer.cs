namespace EvveRen.Base.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EvveRen.Base.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap New16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("New16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Delete16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Delete16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Confirm {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Confirm", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Cancel {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Cancel", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap search {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("search", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Print16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Print16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap sh {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("sh", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Exit16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Exit16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Append {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Append", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MoveDown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MoveDown", resourceCulture)));
            }
        }
    }
}
