namespace TELNOTEC {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TurnTableResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TurnTableResources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TELNOTEC.TurnTableResources", typeof(TurnTableResources).Assembly);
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
        
        internal static System.IO.UnmanagedMemoryStream click_low_lowvol {
            get {
                return ResourceManager.GetStream("click_low_lowvol", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Blind_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Blind_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Blind24_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Blind24_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_BlindR_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_BlindR_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_FLM6154 {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_FLM6154", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_Light_FLM6154 {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_Light_FLM6154", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_Light_MARKLIN {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_Light_MARKLIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_Light_ROCO {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_Light_ROCO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_Light_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_Light_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_MARKLIN {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_MARKLIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_ROCO {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_ROCO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Brug_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Brug_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Kuil_MARKLIN {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Kuil_MARKLIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Kuil_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Kuil_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Loos_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Loos_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Loos24_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Loos24_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_LoosR_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_LoosR_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_PitOuter_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_PitOuter_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Draaischijf_Rail_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Rail_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_Rail24_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_Rail24_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draaischijf_RailR_Small {
            get {
                object obj = ResourceManager.GetObject("Draaischijf_RailR_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IDS_BRIDGE {
            get {
                return ResourceManager.GetString("IDS_BRIDGE", resourceCulture);
            }
        }
        
        internal static string IDS_EMERGENCY {
            get {
                return ResourceManager.GetString("IDS_EMERGENCY", resourceCulture);
            }
        }
        
        internal static string IDS_NOLIGHT {
            get {
                return ResourceManager.GetString("IDS_NOLIGHT", resourceCulture);
            }
        }
        
        internal static string IDS_NOSIGNALS {
            get {
                return ResourceManager.GetString("IDS_NOSIGNALS", resourceCulture);
            }
        }
        
        internal static string IDS_NOVOLTAGE {
            get {
                return ResourceManager.GetString("IDS_NOVOLTAGE", resourceCulture);
            }
        }
        
        internal static string IDS_TURNERROR {
            get {
                return ResourceManager.GetString("IDS_TURNERROR", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream relay {
            get {
                return ResourceManager.GetStream("relay", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SperrsignalRed {
            get {
                object obj = ResourceManager.GetObject("SperrsignalRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SperrsignalWhite {
            get {
                object obj = ResourceManager.GetObject("SperrsignalWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
