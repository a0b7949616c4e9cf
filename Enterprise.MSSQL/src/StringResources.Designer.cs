namespace Enterprise.MSSQL {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Enterprise.MSSQL.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string MSSQL_Manager_CannotReadDBVersionMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_CannotReadDBVersionMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_ConnectionTestSuccessMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_ConnectionTestSuccessMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_DBConnectionFailedMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_DBConnectionFailedMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_DBCreateSuccessMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_DBCreateSuccessMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_DBVersionTooNewMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_DBVersionTooNewMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_InvalidAuthenticationModeMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_InvalidAuthenticationModeMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_InvalidCredentialsMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_InvalidCredentialsMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_InvalidSQLVersionMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_InvalidSQLVersionMessage", resourceCulture);
            }
        }
                
        public static string MSSQL_Manager_NoDatabaseMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_NoDatabaseMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_NoSchemaMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_NoSchemaMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_NoServerMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_NoServerMessage", resourceCulture);
            }
        }

        public static string MSSQL_Manager_SchemaNotCreatedMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_SchemaNotCreatedMessage", resourceCulture);
            }
        }

        public static string MSSQL_Manager_SQLScriptFileNotFoundMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_SQLScriptFileNotFoundMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_UnspecifiedDBCreateMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_UnspecifiedDBCreateMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_UnspecifiedErrorMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_UnspecifiedErrorMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_UnspecifiedSQLErrorMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_UnspecifiedSQLErrorMessage", resourceCulture);
            }
        }
        
        public static string MSSQL_Manager_UpgradeDBVersionMessage {
            get {
                return ResourceManager.GetString("MSSQL_Manager_UpgradeDBVersionMessage", resourceCulture);
            }
        }
    }
}
