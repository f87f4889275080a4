/*
 * Permission codes and regional feature identifiers, kept as two plain enums.
 */
namespace Brarovo.Data
{
    public enum Permission
    {
        CAN_OPEN_CAFE_SESSION,
        CAN_VIEW_CLOSED_ORDERS
    }

    public enum RegionalFeatureId
    {
        ENFORCE_UKRAINE_FISCALIZATION,
        ENFORCE_BELARUS_FISCALIZATION
    }
}
