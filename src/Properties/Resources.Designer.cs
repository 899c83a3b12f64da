namespace ATVLIFTTopologyPanel.Properties
{
    /// <summary>
    /// Strongly typed access to the panel's strings and images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of Resources.resx.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ATVLIFTTopologyPanel.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Dropdown_Arrow_green_3d
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Dropdown_Arrow_green_3d");
            }
        }

        internal static global::System.Drawing.Bitmap Dropdown_Arrow_red_3d
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Dropdown_Arrow_red_3d");
            }
        }

        internal static string PARTIAL_FACTORY_SETTINGS
        {
            get
            {
                return ResourceManager.GetString("PARTIAL_FACTORY_SETTINGS");
            }
        }

        internal static string PARTIAL_FACTORY_SETTINGS_QES
        {
            get
            {
                return ResourceManager.GetString("PARTIAL_FACTORY_SETTINGS_QES");
            }
        }

        internal static string REF_CONFIG_FILE_MISSING
        {
            get
            {
                return ResourceManager.GetString("REF_CONFIG_FILE_MISSING");
            }
        }
    }
}
