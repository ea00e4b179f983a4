namespace RalnoBex.Properties {
    /// <summary>
    ///   Egy azonosítástípus-szóhoz kötött, erősen beírt erőforrási osztály a helyi karakterláncok stb. kereséséhez.
    /// </summary>
    // Ezt az osztályt az StronglyTypedResourceBuilder automatikus létrehozta
    // a StronglyTypedResourceBuilder osztály segítségével.
    // A tag törléséhez, illetve szerkesztéséhez futtassa újból az ResGen parancsot,
    // a Visual Studio projektjének újraépítésével együtt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Visszaadja az ehhez az osztályhoz használt szolgáltatott ResourceManager példányt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalnoBex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Felülbírálja a jelenlegi szál CurrentUICulture tulajdonságát az összes
        ///   az ehhez az osztályhoz használt erősen beírt erőforrás-kereséshez.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap balra {
            get {
                object obj = ResourceManager.GetObject("balra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap ehenhalok {
            get {
                object obj = ResourceManager.GetObject("ehenhalok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Icon ehenhalokico {
            get {
                object obj = ResourceManager.GetObject("ehenhalokico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap fruit {
            get {
                object obj = ResourceManager.GetObject("fruit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Icon cydarel_for_windows_nobg {
            get {
                object obj = ResourceManager.GetObject("cydarel_for_windows_nobg", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap cydarelIpad152152 {
            get {
                object obj = ResourceManager.GetObject("cydarelIpad152152", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap gombhatter49 {
            get {
                object obj = ResourceManager.GetObject("gombhatter49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap gombhatter49_down {
            get {
                object obj = ResourceManager.GetObject("gombhatter49_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Lokalizált karakterlánc-erőforrást keres.
        /// </summary>
        internal static string googlemap {
            get {
                return ResourceManager.GetString("googlemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap jobbra {
            get {
                object obj = ResourceManager.GetObject("jobbra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kekgomb22 {
            get {
                object obj = ResourceManager.GetObject("kekgomb22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kekgomb49 {
            get {
                object obj = ResourceManager.GetObject("kekgomb49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kep1 {
            get {
                object obj = ResourceManager.GetObject("kep1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kep2 {
            get {
                object obj = ResourceManager.GetObject("kep2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kep3 {
            get {
                object obj = ResourceManager.GetObject("kep3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kep4 {
            get {
                object obj = ResourceManager.GetObject("kep4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kep5 {
            get {
                object obj = ResourceManager.GetObject("kep5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kep6 {
            get {
                object obj = ResourceManager.GetObject("kep6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap kozepre {
            get {
                object obj = ResourceManager.GetObject("kozepre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap lenyil {
            get {
                object obj = ResourceManager.GetObject("lenyil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap netpincer {
            get {
                object obj = ResourceManager.GetObject("netpincer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Icon netpincerico {
            get {
                object obj = ResourceManager.GetObject("netpincerico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap nyomtatas {
            get {
                object obj = ResourceManager.GetObject("nyomtatas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap offline {
            get {
                object obj = ResourceManager.GetObject("offline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap oldalnyil {
            get {
                object obj = ResourceManager.GetObject("oldalnyil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap online {
            get {
                object obj = ResourceManager.GetObject("online", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap phone_icon {
            get {
                object obj = ResourceManager.GetObject("phone_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap szurkegomb22 {
            get {
                object obj = ResourceManager.GetObject("szurkegomb22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Icon Umut_Pulat_Tulliana_2_Www {
            get {
                object obj = ResourceManager.GetObject("Umut_Pulat_Tulliana_2_Www", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap userhatter {
            get {
                object obj = ResourceManager.GetObject("userhatter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap userhatter2 {
            get {
                object obj = ResourceManager.GetObject("userhatter2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap Warning_icon {
            get {
                object obj = ResourceManager.GetObject("Warning_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap típusú lokalizált erőforrást keres.
        /// </summary>
        internal static System.Drawing.Bitmap www_icon {
            get {
                object obj = ResourceManager.GetObject("www_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
