using System;
using DevType = SFCore.DeviceType.DevType;

namespace SyreMex
{
    public static partial class frmMain
    {
        /// <summary>
        /// The version a node reports before its firmware is known.
        /// </summary>
        private static readonly Version UnknownVersion = new Version(0, 0, 0, 0);

        public static bool isHART(DevType type)
        {
            return type == DevType.DEVICE_TYPE_SENTINEL_HART || type == DevType.A2HART || type == DevType.A2HART_HC;
        }

        public static bool isSentinel(DevType type)
        {
            return type == DevType.DEVICE_TYPE_SENTINEL_AI || type == DevType.DEVICE_TYPE_SENTINEL_DI ||
                   type == DevType.DEVICE_TYPE_SENTINEL_HART || type == DevType.DEVICE_TYPE_SENTINEL_MODBUS;
        }

        /// <summary>
        /// A node can be configured over the radio once the gateway knows the versions of both its
        /// firmwares.
        /// </summary>
        public static bool SupportsRemoteConfig(DevType type, Version mainVersion, Version radioVersion)
        {
            return mainVersion > UnknownVersion && radioVersion > UnknownVersion;
        }

        /// <summary>
        /// A HART node that can be configured over the radio also passes HART frames through to
        /// PACTware.
        /// </summary>
        public static bool SupportsRemotePACTware(DevType type, Version mainVersion, Version radioVersion)
        {
            return isHART(type) && SupportsRemoteConfig(type, mainVersion, radioVersion);
        }
    }
}
