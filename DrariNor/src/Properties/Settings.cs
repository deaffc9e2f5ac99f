/*
 * Holds the program's user-scoped settings through ApplicationSettingsBase, which loads each value
 * from the user's config file on first read and, when none is stored, uses the DefaultSettingValue
 * text converted to the property's type. Code reaches them through the one shared Default
 * instance. Changes stay in memory until Save, which first marks every property as set and then
 * writes them all.
 */
using System.Configuration;

namespace DrariNor.Properties
{
    /// <summary>
    /// The user's settings, kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used; Synchronized wraps it so reads and writes
        /// from several threads are locked.
        /// </summary>
        private static readonly Settings DefaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Use this shared instance: a second new Settings() would load its own copy, and changes
        /// made to one would not show in the other.
        /// </summary>
        public static Settings Default
        {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// Every setting is set to its value before saving: Mono writes one that was never set as
        /// empty.
        /// </summary>
        public override void Save()
        {
            // Reading a value that was never set gives its default; writing that same value back
            // marks the property as changed, so base.Save writes it out.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        /// <summary>
        /// Each property's string key must equal its property name: the base class builds
        /// Properties from the property names, and a key that matches none throws
        /// SettingsPropertyNotFoundException. Renaming a setting therefore means changing both, and
        /// values stored under the old name are no longer read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AudioKeepSource { get { return (bool)this["AudioKeepSource"]; } set { this["AudioKeepSource"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AudioOutputFolder { get { return (string)this["AudioOutputFolder"]; } set { this["AudioOutputFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int AudioQuality { get { return (int)this["AudioQuality"]; } set { this["AudioQuality"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CompressParallel { get { return (bool)this["CompressParallel"]; } set { this["CompressParallel"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ImageKeepSource { get { return (bool)this["ImageKeepSource"]; } set { this["ImageKeepSource"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int ImageOutput { get { return (int)this["ImageOutput"]; } set { this["ImageOutput"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImageOutputFolder { get { return (string)this["ImageOutputFolder"]; } set { this["ImageOutputFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int ImageQuality { get { return (int)this["ImageQuality"]; } set { this["ImageQuality"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool IncludeSubfolders { get { return (bool)this["IncludeSubfolders"]; } set { this["IncludeSubfolders"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastAudioFolder { get { return (string)this["LastAudioFolder"]; } set { this["LastAudioFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastImageFolder { get { return (string)this["LastImageFolder"]; } set { this["LastImageFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastVideoFolder { get { return (string)this["LastVideoFolder"]; } set { this["LastVideoFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Reged { get { return (bool)this["Reged"]; } set { this["Reged"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowUpload { get { return (bool)this["ShowUpload"]; } set { this["ShowUpload"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool TargetAppend { get { return (bool)this["TargetAppend"]; } set { this["TargetAppend"] = value; } }

        [UserScopedSetting, DefaultSettingValue("_drarinor_")]
        public string TargetAppendString { get { return (string)this["TargetAppendString"]; } set { this["TargetAppendString"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool TargetAsk { get { return (bool)this["TargetAsk"]; } set { this["TargetAsk"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool TargetOverWrite { get { return (bool)this["TargetOverWrite"]; } set { this["TargetOverWrite"] = value; } }

        /// <summary>
        /// Where UploadError sends the gzipped log.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ftp://ftp.vendor.example/")]
        public string UploadAddress { get { return (string)this["UploadAddress"]; } set { this["UploadAddress"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool VideoKeepSource { get { return (bool)this["VideoKeepSource"]; } set { this["VideoKeepSource"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string VideoOutputFolder { get { return (string)this["VideoOutputFolder"]; } set { this["VideoOutputFolder"] = value; } }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int VideoQuality { get { return (int)this["VideoQuality"]; } set { this["VideoQuality"] = value; } }
    }
}
