namespace VideoConVerterApp.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, embedded as VideoConVerterApp.Properties.Resources.resources.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("VideoConVerterApp.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        //方案列表鼠标经过背景
        internal static global::System.Drawing.Bitmap MouOn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("MouOn"); }
        }

        //方案列表选中背景
        internal static global::System.Drawing.Bitmap PitchOn
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PitchOn"); }
        }
    }
}
