/*
 * Each property reads its value from the application settings store by key and casts the stored
 * object to string. The DefaultSettingValue attribute supplies the value when configuration gives
 * none.
 */
namespace DiversityProjects.Properties {
    
    
    /// <summary>
    /// The web addresses the program opens and the database of the feedback store; App.config may point them elsewhere
    /// </summary>
    internal sealed partial class Settings {
        
        /// <summary>
        /// Application scope makes the value read-only at run time, so each property has only a
        /// getter.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.example.org/diversityprojects/manual")]
        public string ManualAddress {
            get {
                return ((string)(this["ManualAddress"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.example.org/diversityprojects/download")]
        public string DownloadAddress {
            get {
                return ((string)(this["DownloadAddress"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.example.org/diversityprojects/informationmodel")]
        public string InformationModelAddress {
            get {
                return ((string)(this["InformationModelAddress"]));
            }
        }
        
        /// <summary>
        /// Unlike the three web addresses above, this value is a database name that is read the
        /// same way.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DiversityWorkbenchFeedback")]
        public string FeedbackDatabase {
            get {
                return ((string)(this["FeedbackDatabase"]));
            }
        }
    }
}
