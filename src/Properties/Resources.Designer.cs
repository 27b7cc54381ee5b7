namespace 三电极熔接系统.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx (blank placeholder art).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("三电极熔接系统.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap LOGO
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("LOGO", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 确定
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("确定", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 箭头上
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("箭头上", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 箭头下
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("箭头下", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 箭头左
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("箭头左", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 箭头右
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("箭头右", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 同左箭头
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("同左箭头", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 同右箭头
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("同右箭头", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 分开箭头
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("分开箭头", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 合并箭头
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("合并箭头", resourceCulture); }
        }
    }
}
