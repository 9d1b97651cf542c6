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

        public static string getUnitsString(UNITS units)
        {
            switch (units)
            {
                case UNITS.METERS: return "Meters";
                case UNITS.CENTIMETERS: return "Centimeters";
                case UNITS.MILLIMETERS: return "Millimeters";
                case UNITS.FEET: return "Feet";
                case UNITS.INCHES: return "Inches";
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
