/*
 * The kinds of unit a product's amount can be measured in.
 */
namespace Brarovo.Data
{
    public enum MeasuringUnitKind
    {
        Piece,
        Weight,
        Length
    }
}
