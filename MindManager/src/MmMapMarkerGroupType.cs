/*
 * Marker group kind codes numbered 1 to 9 in declaration order, so Priority is 3 and TextLabel is
 * 9.
 */
namespace MindManager {
    public enum MmMapMarkerGroupType {
        mmMapMarkerGroupTypeFillColor = 1,
        mmMapMarkerGroupTypeTextColor,
        mmMapMarkerGroupTypePriority,
        mmMapMarkerGroupTypePercentageComplete,
        mmMapMarkerGroupTypeSingleIcon,
        mmMapMarkerGroupTypeIcon,
        mmMapMarkerGroupTypeResource,
        mmMapMarkerGroupTypeCategory,
        mmMapMarkerGroupTypeTextLabel
    }
}
