/*
 * Keeps the user's settings between runs through the .NET settings store. Default hands out one
 * shared instance, and each property reads or writes the store under a key equal to its own name,
 * casting the stored object to its type.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace SyreMex.Properties
{
    /// <summary>
    /// The user's settings, kept between runs: the gateway addresses used before, the last kind of
    /// connection, the register view choice, and the unlock flags of the extra menus, which the
    /// program only reads (off by default).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// No default value is given, so until a collection is saved the getter can return null.
        /// </summary>
        [UserScopedSetting]
        public StringCollection PATRIoTIPandPorts
        {
            get { return (StringCollection)this["PATRIoTIPandPorts"]; }
            set { this["PATRIoTIPandPorts"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool lastPATRIoTConnectionTCP
        {
            // The key string must match the property name exactly, or the lookup fails at run
            // time.
            get { return (bool)this["lastPATRIoTConnectionTCP"]; }
            set { this["lastPATRIoTConnectionTCP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool lastGWConnectionTCP
        {
            get { return (bool)this["lastGWConnectionTCP"]; }
            set { this["lastGWConnectionTCP"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool frmGW_multipleRegviews
        {
            get { return (bool)this["frmGW_multipleRegviews"]; }
            set { this["frmGW_multipleRegviews"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool unlockedSuperuser
        {
            // With only a getter, the flag comes from the stored settings or the "False" default.
            get { return (bool)this["unlockedSuperuser"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool unlockedFenleTec
        {
            get { return (bool)this["unlockedFenleTec"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool unlockedFenleTecDev
        {
            get { return (bool)this["unlockedFenleTecDev"]; }
        }
    }
}
