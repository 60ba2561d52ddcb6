using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace dravalix.controls
{
    /// <summary>
    /// The images of Resource never came with the sources. A name that the assembly does not hold
    /// is answered with a blank, transparent placeholder image of 16×16.
    /// </summary>
    internal class PlaceholderResourceManager : ResourceManager
    {
        public PlaceholderResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            object value = null;
            try
            {
                value = base.GetObject(name, culture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return value ?? new Bitmap(16, 16);
        }
    }
}
