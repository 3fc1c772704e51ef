// Stand-in for the MetroFramework UI library (MetroModernUI): the style enums that the
// DorneRo designers set on its controls, with the values they use.
namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Blue
    }

    public enum MetroThemeStyle
    {
        Light
    }

    public enum MetroTextBoxSize
    {
        Tall
    }

    public enum MetroTextBoxWeight
    {
        Light
    }

    public enum MetroTabControlSize
    {
        Tall
    }
}
