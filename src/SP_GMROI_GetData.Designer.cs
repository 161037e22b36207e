namespace MELDADEX.RMSPOP.DB {
    /// <summary>
    ///   A strongly-typed resource class for the GMROI scripts of SP_GMROI_GetData.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SP_GMROI_GetData {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SP_GMROI_GetData() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELDADEX.RMSPOP.DB.SP_GMROI_GetData", typeof(SP_GMROI_GetData).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string SP_ItemInv {
            get {
                return ResourceManager.GetString("SP_ItemInv", resourceCulture);
            }
        }
        
        internal static string SP_KPI_DATA {
            get {
                return ResourceManager.GetString("SP_KPI_DATA", resourceCulture);
            }
        }
        
        internal static string SP_KPI_DATA_GST {
            get {
                return ResourceManager.GetString("SP_KPI_DATA_GST", resourceCulture);
            }
        }
        
        internal static string cmdSale_Latest {
            get {
                return ResourceManager.GetString("cmdSale_Latest", resourceCulture);
            }
        }
        
        internal static string cmdSale_GST_Latest {
            get {
                return ResourceManager.GetString("cmdSale_GST_Latest", resourceCulture);
            }
        }
        
        internal static string cmdGetOrder_Latest {
            get {
                return ResourceManager.GetString("cmdGetOrder_Latest", resourceCulture);
            }
        }
    }
}
