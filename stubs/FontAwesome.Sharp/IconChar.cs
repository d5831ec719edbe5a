// Stand-in for the FontAwesome.Sharp library (not served by any registry here):
// the icon names the program uses, and no others.
namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        AngleDown,
        AngleUp,
        Check,
        Edit,
        Envelope,
        EnvelopeOpenText,
        Exclamation,
        ExclamationTriangle,
        FileCsv,
        FileImport,
        FilePdf,
        Fire,
        InfoCircle,
        Key,
        LayerGroup,
        ListAlt,
        Map,
        MapMarker,
        MapMarkerAlt,
        Minus,
        Phone,
        Plus,
        PowerOff,
        Save,
        Searchengin,
        SignInAlt,
        SignOutAlt,
        Sitemap,
        SyncAlt,
        ToggleOff,
        Tools
    }
}
