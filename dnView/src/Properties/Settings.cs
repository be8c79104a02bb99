using System.Configuration;

namespace dnView.Properties
{
    /// <summary>
    /// The user-scoped settings of dnView (the table and window settings WindowUserSettingsService
    /// keeps), stored per user by the framework's settings provider.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// True until the settings of an earlier version have been carried over once.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpdateSettings
        {
            get => (bool)this[nameof(UpdateSettings)];
            set => this[nameof(UpdateSettings)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string TableSettings
        {
            get => (string)this[nameof(TableSettings)];
            set => this[nameof(TableSettings)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string WindowSettings
        {
            get => (string)this[nameof(WindowSettings)];
            set => this[nameof(WindowSettings)] = value;
        }
    }
}
