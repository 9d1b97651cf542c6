namespace SFCore
{
    /// <summary>
    /// The distance units of a Level Scout, numbered as the sensor reports and takes them (the units
    /// list of the Level Scout window follows this order).
    /// </summary>
    public static class Level
    {
        public enum UNITS : ushort
        {
            METERS,
            CENTIMETERS,
            MILLIMETERS,
            FEET,
            INCHES,
            /// <summary>First value the sensor cannot report.</summary>
            INVALID,
            /// <summary>Not read from the sensor yet.</summary>
            unknown = 0xFFFF
        }

        /// <summary>The units as the Level Scout window's units list names them (its conversions compare these).</summary>
        public static string getUnitsString(UNITS units)
        {
            switch (units)
            {
                case UNITS.METERS: return "meters (m)";
                case UNITS.CENTIMETERS: return "centimeters (cm)";
                case UNITS.MILLIMETERS: return "millimeters (mm)";
                case UNITS.FEET: return "feet (ft)";
                case UNITS.INCHES: return "inches (in)";
                default: return "Unknown";
            }
        }

        public static string getUnitsAbbrevString(UNITS units)
        {
            switch (units)
            {
                case UNITS.METERS: return "m";
                case UNITS.CENTIMETERS: return "cm";
                case UNITS.MILLIMETERS: return "mm";
                case UNITS.FEET: return "ft";
                case UNITS.INCHES: return "in";
                default: return "";
            }
        }
    }
}
