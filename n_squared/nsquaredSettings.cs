using System.Configuration;

namespace n_squared
{
    /// <summary>
    /// The user's settings, kept between starts.
    /// </summary>
    public sealed class nsquaredSettings : ApplicationSettingsBase
    {
        [UserScopedSetting, DefaultSettingValue("default1.nsdb")]
        public string DefaultDatabaseName
        {
            get { return (string)this["DefaultDatabaseName"]; }
            set { this["DefaultDatabaseName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Rijndael")]
        public string DefaultEncryptionAlgorithm
        {
            get { return (string)this["DefaultEncryptionAlgorithm"]; }
            set { this["DefaultEncryptionAlgorithm"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Database")]
        public string DefaultStorageType
        {
            get { return (string)this["DefaultStorageType"]; }
            set { this["DefaultStorageType"] = value; }
        }

        /// <summary>
        /// Sets every setting to its own value before saving: Mono writes a setting that was
        /// never set as empty.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
