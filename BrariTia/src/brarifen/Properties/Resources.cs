using System.Drawing;

namespace brarifen.Properties
{
    /// <summary>
    /// The program's images. The original pictures are not in the repository, so each one is a
    /// blank placeholder of the button's size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap mini => new Bitmap(24, 24);
        internal static Bitmap back => new Bitmap(24, 24);
    }
}
