namespace 电子邮件批量收发程序.Properties
{
    /// <summary>
    /// 强类型资源类：Properties/Resources.resx
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("电子邮件批量收发程序.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Loading53
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Loading53"); }
        }
    }
}
