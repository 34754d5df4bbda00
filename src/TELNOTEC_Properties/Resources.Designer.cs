namespace TELNOTEC.TELNOTEC_Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TELNOTEC.TELNOTEC_Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_down_blue {
            get {
                object obj = ResourceManager.GetObject("arrow_down_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_blue {
            get {
                object obj = ResourceManager.GetObject("arrow_up_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream click {
            get {
                return ResourceManager.GetStream("click", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream click_lowvol {
            get {
                return ResourceManager.GetStream("click_lowvol", resourceCulture);
            }
        }
        
        internal static string CLICK_TO_EDIT {
            get {
                return ResourceManager.GetString("CLICK_TO_EDIT", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream click_up {
            get {
                return ResourceManager.GetStream("click_up", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream click_up_lowvol {
            get {
                return ResourceManager.GetStream("click_up_lowvol", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ComingSoon {
            get {
                object obj = ResourceManager.GetObject("ComingSoon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComingSoon1 {
            get {
                object obj = ResourceManager.GetObject("ComingSoon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string COULD_NOT_COMMUNICATE {
            get {
                return ResourceManager.GetString("COULD_NOT_COMMUNICATE", resourceCulture);
            }
        }
        
        internal static string COULD_NOT_OPEN_COMM {
            get {
                return ResourceManager.GetString("COULD_NOT_OPEN_COMM", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap dcc {
            get {
                object obj = ResourceManager.GetObject("dcc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap decoder {
            get {
                object obj = ResourceManager.GetObject("decoder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap disk_blue {
            get {
                object obj = ResourceManager.GetObject("disk_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dr4088ln_6 {
            get {
                object obj = ResourceManager.GetObject("dr4088ln_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TELNOTEC {
            get {
                object obj = ResourceManager.GetObject("TELNOTEC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TELNOTEC_EXPORTED {
            get {
                return ResourceManager.GetString("TELNOTEC_EXPORTED", resourceCulture);
            }
        }
        
        internal static string TELNOTEC_IMPORTED {
            get {
                return ResourceManager.GetString("TELNOTEC_IMPORTED", resourceCulture);
            }
        }
        
        internal static string TELNOTEC_NOT_RESPOND {
            get {
                return ResourceManager.GetString("TELNOTEC_NOT_RESPOND", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap dr5033_small_ {
            get {
                object obj = ResourceManager.GetObject("dr5033_small_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dr5033_small_1 {
            get {
                object obj = ResourceManager.GetObject("dr5033_small_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DRIVE_WITH {
            get {
                return ResourceManager.GetString("DRIVE_WITH", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap element_run {
            get {
                object obj = ResourceManager.GetObject("element_run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ENTER_VALID_IP {
            get {
                return ResourceManager.GetString("ENTER_VALID_IP", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap export1 {
            get {
                object obj = ResourceManager.GetObject("export1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap factory {
            get {
                object obj = ResourceManager.GetObject("factory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FIRMWARE_UPDATE_FAIL {
            get {
                return ResourceManager.GetString("FIRMWARE_UPDATE_FAIL", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap flash {
            get {
                object obj = ResourceManager.GetObject("flash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap forbidden {
            get {
                object obj = ResourceManager.GetObject("forbidden", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap import2 {
            get {
                object obj = ResourceManager.GetObject("import2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LR101_small {
            get {
                object obj = ResourceManager.GetObject("LR101_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap media_dark_play {
            get {
                object obj = ResourceManager.GetObject("media_dark_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap media_pause {
            get {
                object obj = ResourceManager.GetObject("media_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap media_play {
            get {
                object obj = ResourceManager.GetObject("media_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap media_stop_red {
            get {
                object obj = ResourceManager.GetObject("media_stop_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PowerButtonHot {
            get {
                object obj = ResourceManager.GetObject("PowerButtonHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PowerButtonHover {
            get {
                object obj = ResourceManager.GetObject("PowerButtonHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PowerSupply {
            get {
                object obj = ResourceManager.GetObject("PowerSupply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PROPERTIES {
            get {
                return ResourceManager.GetString("PROPERTIES", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap recycle {
            get {
                object obj = ResourceManager.GetObject("recycle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recycle_right {
            get {
                object obj = ResourceManager.GetObject("recycle_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redo {
            get {
                object obj = ResourceManager.GetObject("redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream relay {
            get {
                return ResourceManager.GetStream("relay", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap rotate_left {
            get {
                object obj = ResourceManager.GetObject("rotate_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotate_right {
            get {
                object obj = ResourceManager.GetObject("rotate_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RUNNING_IN_DEMO {
            get {
                return ResourceManager.GetString("RUNNING_IN_DEMO", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SpeedSliderColor {
            get {
                object obj = ResourceManager.GetObject("SpeedSliderColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string STILL_OPEN_PLEASE_CLOSE {
            get {
                return ResourceManager.GetString("STILL_OPEN_PLEASE_CLOSE", resourceCulture);
            }
        }
        
        internal static string SURE_TO_FACTORY_RESET {
            get {
                return ResourceManager.GetString("SURE_TO_FACTORY_RESET", resourceCulture);
            }
        }
        
        internal static string SURE_TO_RESET_WIFI {
            get {
                return ResourceManager.GetString("SURE_TO_RESET_WIFI", resourceCulture);
            }
        }
        
        internal static string SURE_TO_UPDATE {
            get {
                return ResourceManager.GetString("SURE_TO_UPDATE", resourceCulture);
            }
        }

        internal static string VALID_DCC_ADDRESS {
            get {
                return ResourceManager.GetString("VALID_DCC_ADDRESS", resourceCulture);
            }
        }

        internal static string WIFI_REBOOT {
            get {
                return ResourceManager.GetString("WIFI_REBOOT", resourceCulture);
            }
        }
        
        internal static string WIFI_RESET_SENT {
            get {
                return ResourceManager.GetString("WIFI_RESET_SENT", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
