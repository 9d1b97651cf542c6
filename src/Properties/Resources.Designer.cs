namespace SyreMex.Properties {
    /// <summary>
    ///   Een sterk getypte resourceklasse voor het zoeken naar gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door de klasse StronglyTypedResourceBuilder
    // via een hulpprogramma zoals ResGen of Visual Studio.
    // Als u een lid hiervan wilt verwijderen, bewerkt u het .ResX-bestand en voert u ResGen
    // uit met de optie /str opnieuw uit, of gebruikt u het tabblad Vertalingen in de
    // projecteigenschappen van Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Hiermee retourneert u de in de cache opgeslagen door ResourceManager-exemplaar dat door deze klasse wordt gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyreMex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resourcezoekbewerkingen die deze sterk getypte resourceklasse gebruiken.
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
        ///   Soort een lokaliseerbare tekenreeks.
        /// </summary>
        internal static string CryptoHelp {
            get {
                return ResourceManager.GetString("CryptoHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Soort een lokaliseerbare tekenreeks.
        /// </summary>
        internal static string CryptoHelp_fw {
            get {
                return ResourceManager.GetString("CryptoHelp_fw", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrinoTia_Logo {
            get {
                object obj = ResourceManager.GetObject("PrinoTia_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon PrinoTiaIcon {
            get {
                object obj = ResourceManager.GetObject("PrinoTiaIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap exclamation {
            get {
                object obj = ResourceManager.GetObject("exclamation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FW_logo {
            get {
                object obj = ResourceManager.GetObject("FW_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon FWIcon {
            get {
                object obj = ResourceManager.GetObject("FWIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap information {
            get {
                object obj = ResourceManager.GetObject("information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap question {
            get {
                object obj = ResourceManager.GetObject("question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] RemapFloatTemplate {
            get {
                object obj = ResourceManager.GetObject("RemapFloatTemplate", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] RemapTemplate {
            get {
                object obj = ResourceManager.GetObject("RemapTemplate", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SF_logo {
            get {
                object obj = ResourceManager.GetObject("SF_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon SFIcon {
            get {
                object obj = ResourceManager.GetObject("SFIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sight_Glass_Empty__Small_ {
            get {
                object obj = ResourceManager.GetObject("Sight Glass Empty (Small)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sight_Glass_Full__Small_ {
            get {
                object obj = ResourceManager.GetObject("Sight Glass Full (Small)", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] FenleTecTPW {
            get {
                object obj = ResourceManager.GetObject("FenleTecTPW", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CalvoVio {
            get {
                object obj = ResourceManager.GetObject("CalvoVio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SybeNo {
            get {
                object obj = ResourceManager.GetObject("SybeNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DCiii_Logo {
            get {
                object obj = ResourceManager.GetObject("DCiii_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
