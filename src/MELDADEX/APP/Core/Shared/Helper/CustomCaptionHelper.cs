using System.Collections.Generic;

namespace MELDADEX.APP.Core.Shared.Helper
{
    /// <summary>
    /// The captions that the program sets for the custom fields; a caption not set reads as
    /// empty.
    /// </summary>
    public static class CustomCaptionHelper
    {
        public static Captions<CustomCaptionStyleItem> ItemCustomCaptions { get; } = new Captions<CustomCaptionStyleItem>();
        public static Captions<CustomCaptionStyleCustomer> CustomerCustomCaptions { get; } = new Captions<CustomCaptionStyleCustomer>();
        public static Captions<CustomCaptionStyleSupplier> SupplierCustomCaptions { get; } = new Captions<CustomCaptionStyleSupplier>();

        public class Captions<T>
        {
            private readonly Dictionary<T, string> captions = new Dictionary<T, string>();

            public string this[T field]
            {
                get { return captions.TryGetValue(field, out string caption) ? caption : string.Empty; }
                set { captions[field] = value; }
            }
        }
    }
}
