/*
 * Gathers fixed brand strings in one static class: a display name, a spaceless product identifier,
 * a base web address, an updater folder name, a support address, a mutex name and two window
 * titles.
 */
namespace A3Launcher
{
    /// <summary>
    /// Centralised brand identity.
    /// </summary>
    static class Brand
    {
        // ---------------------------------------------------------------
        //  Identity
        // ---------------------------------------------------------------
        public const string Name            = "Harbor Realm";
        public const string Product         = "HarborRealm";

        /// <summary>
        /// Has no trailing slash, so any path joined onto it must begin with one.
        /// </summary>
        public const string BaseUrl         = "https://www.harborrealm.example";

        public const string UpdaterFolder   = "HarborRealmUpdater";

        // ---------------------------------------------------------------
        //  Support / misc
        // ---------------------------------------------------------------
        public const string SupportEmail    = "support@harborrealm.example";
        public const string MutexName       = "HarborRealmLauncher_SingleInstance";
        public const string LauncherTitle   = "Harbor Realm Launcher";
        public const string SettingsTitle   = "Harbor Realm Settings";
    }
}
