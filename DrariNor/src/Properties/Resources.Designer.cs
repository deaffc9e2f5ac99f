using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DrariNor.Properties
{
    /// <summary>
    /// The pictures of Properties/Resources.resx, by name. The art is missing: each is a blank
    /// placeholder.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("DrariNor.Properties.Resources", typeof(Resources).Assembly);
                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap Picture(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap All { get { return Picture("All"); } }

        internal static Bitmap Billboard16 { get { return Picture("Billboard16"); } }

        internal static Bitmap Cam { get { return Picture("Cam"); } }

        internal static Bitmap Details { get { return Picture("Details"); } }

        internal static Bitmap Ear_Phone { get { return Picture("Ear_Phone"); } }

        internal static Bitmap Home16 { get { return Picture("Home16"); } }

        internal static Bitmap Info16 { get { return Picture("Info16"); } }

        internal static Bitmap Pictures { get { return Picture("Pictures"); } }

        internal static Bitmap aperture_alt_16x16 { get { return Picture("aperture_alt_16x16"); } }

        internal static Bitmap default_user_300x300 { get { return Picture("default_user_300x300"); } }

        internal static Bitmap folder_up { get { return Picture("folder_up"); } }

        internal static Bitmap galery { get { return Picture("galery"); } }

        internal static Bitmap logo_smaller { get { return Picture("logo_smaller"); } }

        internal static Bitmap magnifying_glass_16x16 { get { return Picture("magnifying_glass_16x16"); } }

        internal static Bitmap move_alt1_16x16 { get { return Picture("move_alt1_16x16"); } }

        internal static Bitmap pane { get { return Picture("pane"); } }

        internal static Bitmap reload { get { return Picture("reload"); } }

        internal static Bitmap spin_alt_16x16 { get { return Picture("spin_alt_16x16"); } }

        internal static Bitmap symbol_error { get { return Picture("symbol_error"); } }

        internal static Bitmap thumbs { get { return Picture("thumbs"); } }

        internal static Bitmap wrench_16x16 { get { return Picture("wrench_16x16"); } }
    }
}
