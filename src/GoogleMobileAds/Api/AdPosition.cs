namespace GoogleMobileAds.Api
{
    // Represents banner positions.
    // This maps to all the enum values that are used to define the position
    // an AdView should be shown in.
    public enum AdPosition
    {
        // Banner will be shown on the Top of the view
        Top,

        // Banner will be shown on the Bottom of the view
        Bottom,

        // Banner will be shown on the TopLeft of the view
        TopLeft,

        // Banner will be shown on the TopRight of the view
        TopRight,

        // Banner will be shown on the BottomLeft of the view
        BottomLeft,

        // Banner will be shown on the BottomRight of the view
        BottomRight,

        // Banner will be shown on the Center of the view
        Center
    }
}
