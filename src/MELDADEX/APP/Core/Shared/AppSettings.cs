/*
 * Holds process-wide settings in one static instance that the hosting program fills at start, as
 * the example does with the connection string before it builds the session. It also declares the
 * enums whose members name the custom caption fields that CustomCaptionHelper uses as keys.
 */
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// Settings that the hosting program sets at its start.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// One shared instance for the whole process that is never replaced, so every reader sees
        /// whatever was last assigned to its properties.
        /// </summary>
        public static DatabaseSettings Database { get; } = new DatabaseSettings();

        public class DatabaseSettings
        {
            public string ConnectionString { get; set; }
            public DatabaseType DatabaseType { get; set; }
        }
    }

    public enum CustomCaptionStyleItem
    {
        SubDescription1, SubDescription2, SubDescription3
    }

    public enum CustomCaptionStyleCustomer
    {
        CustomText1, CustomText2, CustomText3, CustomText4, CustomText5,
        CustomNumber1, CustomNumber2, CustomNumber3, CustomNumber4, CustomNumber5,
        CustomDate1, CustomDate2, CustomDate3, CustomDate4, CustomDate5
    }

    public enum CustomCaptionStyleSupplier
    {
        CustomText1, CustomText2, CustomText3, CustomText4, CustomText5,
        CustomNumber1, CustomNumber2, CustomNumber3, CustomNumber4, CustomNumber5,
        CustomDate1, CustomDate2, CustomDate3, CustomDate4, CustomDate5
    }
}

namespace MELDADEX.APP.Core.Shared.Model
{
}

namespace MELDADEX.APP.DB
{
}
