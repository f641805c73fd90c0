namespace OutlookAddIn.Properties
{
    /// <summary>
    /// Strongly typed access to the add-in's resources (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("OutlookAddIn.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap FOUNDATION_LogoHeader_V2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FOUNDATION_LogoHeader_V2"); }
        }
    }
}
