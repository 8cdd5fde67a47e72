/*
 * Text tag value kinds and units; the nonzero TagType values each use a separate bit.
 */
namespace TMPro
{
    public enum TagType
    {
        None = 0,
        NumericalValue = 1,
        StringValue = 2,
        ColorValue = 4
    }

    public enum TagUnits
    {
        Pixels = 0,
        FontUnits = 1,
        Percentage = 2
    }
} // end of namespace
