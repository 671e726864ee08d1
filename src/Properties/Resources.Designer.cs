namespace Clean_ET.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Clean_ET.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Clean_ET
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Clean_ET"); }
        }

        internal static global::System.Drawing.Bitmap Clean_ET_Question
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Clean_ET_Question"); }
        }
    }
}
