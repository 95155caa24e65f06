namespace GoogleMobileAds.Api
{
    //  Represents gender.
    public enum Gender
    {
        // Unknown   
        Unknown,

        // Male
        Male,

        // Female
        Female
    }
}
