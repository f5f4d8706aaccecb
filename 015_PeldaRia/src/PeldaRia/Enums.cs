namespace PeldaRia
{
    // The option types of DimensionHolesAlongProfile, with the values its code names.

    public enum HoleOrientationTypes { NONE, ALL, SEENABLE }

    public enum HoleUniqueDistanceTypes { NONE, NO, YES }

    public enum CombineEqualDimensionsTypes { NO, YES }

    public enum DimensionRelatedTypes { PROFILE, REFERENCE_POINTS, ALL_POINTS }

    public enum TextFormatTypes { NONE, FULL_FULL, FULL_NO, SHORT_FULL, SHORT_NO, SHORT_SHORT }

    public enum TotalDimensionValueType { NONE, MEASURED_VALUE, SUM_OF_VALUES }

    public enum YesNoEnum { NO, YES }

    public enum ValueTypes { STRING, INTEGER, DOUBLE, DATETIME }
}
