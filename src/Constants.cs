namespace WeddingApp.UI.Utility
{

    /// <summary>
    /// Addresses of the published CSV files; they point at the local stand-in, stubs/sheets.
    /// </summary>
    public static class Constants
    {
        public const string Base_uri = "http://localhost:8080/";
        public const string Variables_uri = Base_uri + "variables.csv";
        public const string Images_uri = Base_uri + "images.csv";
        public const string Transport_Companies_uri = Base_uri + "companies.csv";
        public const string GuestList_Guests_uri = Base_uri + "guests.csv";
        public const string Schedule_Moments_uri = Base_uri + "moments.csv";
        public const string Game_Puzzles_uri = Base_uri + "puzzles.csv";
        public const string Directions_Venues_uri = Base_uri + "venues.csv";
    }

}
