using Tekla.Structures.Model;

static class AngleExtensions
{
    /** Converts an angle in radians to degrees */
    public static double ToDegrees(this double radians)
    {
        return radians * 57.29577951308232;
    }

    /** Converts an angle in degrees to radians */
    public static double ToRadians(this double degrees)
    {
        return degrees * 0.017453292519943295;
    }

    /// <summary>
    /// True only when both code attributes exist and are not empty.
    /// </summary>
    public static bool HasBothUserProperties(Beam beam)
    {
        string froRazCodeStart = "";
        string froRazCodeEnd = "";

        // Loads the beam from the model before its user properties are read.
        beam.Select();

        bool isFroRazCodeStart = beam.GetUserProperty(ResourceStrings.GetResourceString(24317), ref froRazCodeStart);

        bool isFroRazCodeEnd = beam.GetUserProperty(ResourceStrings.GetResourceString(24257), ref froRazCodeEnd);
        /**
         * Ak profil má atribúty
         * 		atribút raz kód nie je prázdny &&
         * 		atribút zv kód nie je prázdny
         * 			profil je frézovaný		
         **/
        if (isFroRazCodeStart | isFroRazCodeEnd)
        {
            // Returning true needs both values non-empty; an attribute that was not found stays
            // "", so the OR test above adds nothing.
            if (froRazCodeStart != "")
                if (froRazCodeEnd != "")
                    return true;
        }
        return false;
    }
}
