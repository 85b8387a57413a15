namespace OutlookAddIn.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("OutlookAddIn.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Gerichte, JSON).
        /// </summary>
        internal static string GDS_Gerichte {
            get {
                return ResourceManager.GetString("GDS_Gerichte", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Sachgebiet, JSON).
        /// </summary>
        internal static string GDS_Sachgebiet {
            get {
                return ResourceManager.GetString("GDS_Sachgebiet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Dokumentklasse, JSON).
        /// </summary>
        internal static string GDS_Dokumentklasse {
            get {
                return ResourceManager.GetString("GDS_Dokumentklasse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Vertraulichkeitsstufe, JSON).
        /// </summary>
        internal static string GDS_Vertraulichkeitsstufe {
            get {
                return ResourceManager.GetString("GDS_Vertraulichkeitsstufe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Sendungsprioritaet, JSON).
        /// </summary>
        internal static string GDS_Sendungsprioritaet {
            get {
                return ResourceManager.GetString("GDS_Sendungsprioritaet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Rollenbezeichnung, JSON).
        /// </summary>
        internal static string GDS_Rollenbezeichnung {
            get {
                return ResourceManager.GetString("GDS_Rollenbezeichnung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Dienstbezeichnung, JSON).
        /// </summary>
        internal static string GDS_Dienstbezeichnung {
            get {
                return ResourceManager.GetString("GDS_Dienstbezeichnung", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Geschlecht, JSON).
        /// </summary>
        internal static string GDS_Geschlecht {
            get {
                return ResourceManager.GetString("GDS_Geschlecht", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list GDS_Kanzleiform, JSON).
        /// </summary>
        internal static string GDS_Kanzleiform {
            get {
                return ResourceManager.GetString("GDS_Kanzleiform", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string (code list Rechtsformen, JSON).
        /// </summary>
        internal static string Rechtsformen {
            get {
                return ResourceManager.GetString("Rechtsformen", resourceCulture);
            }
        }
    }
}
