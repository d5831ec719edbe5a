// Stand-in for the FontAwesome.Sharp library (not served by any registry here):
// the icon font choice; the program only uses Auto.
namespace FontAwesome.Sharp
{
    public enum IconFont
    {
        /// <summary>
        /// Only Auto is defined in this stub; the FontAwesome.Sharp library also has Solid, Regular
        /// and Brands.
        /// </summary>
        Auto
    }
}
