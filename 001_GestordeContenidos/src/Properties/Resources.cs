/*
 * Provides the 16-pixel button icons as properties. Each getter builds a fresh blank bitmap
 * through iconoVacio, so every read returns a new object.
 */
namespace Gestor_de_Contenidos.Properties
{
    /// <summary>
    /// The 16-pixel button icons. Their art is missing, so each one is a blank, transparent
    /// placeholder of the icon's size.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each call creates a new Bitmap, which holds a GDI+ resource, so whoever keeps the result
        /// is responsible for disposing of it.
        /// </summary>
        private static System.Drawing.Bitmap iconoVacio()
        {
            return new System.Drawing.Bitmap(16, 16);
        }

        /// <summary>
        /// All thirteen properties return the same kind of blank image, and none of them caches its
        /// result.
        /// </summary>
        internal static System.Drawing.Bitmap _16__Delete_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Design_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Fill_down_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Fill_up_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Next_set_2_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Ok_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Pencil_tool_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Plus_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Refuse_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Save_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Save_all_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Search_ { get { return iconoVacio(); } }
        internal static System.Drawing.Bitmap _16__Select_color_ { get { return iconoVacio(); } }
    }
}
