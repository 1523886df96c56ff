using System.Drawing;

namespace Nano3CommandPanel.Properties
{
    /// <summary>
    /// The panel's own pictures, read from the PNGs embedded beside this class.
    /// The four lights are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap DisabledLight
        {
            get { return new Bitmap(typeof(Resources), "DisabledLight.png"); }
        }
        internal static Bitmap GrayLight
        {
            get { return new Bitmap(typeof(Resources), "GrayLight.png"); }
        }
        internal static Bitmap GreenLight
        {
            get { return new Bitmap(typeof(Resources), "GreenLight.png"); }
        }
        internal static Bitmap OrangeLight
        {
            get { return new Bitmap(typeof(Resources), "OrangeLight.png"); }
        }
    }
}
