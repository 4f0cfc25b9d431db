namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 强类型资源类：Resource.resx
    /// </summary>
    internal class Resource
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("电子邮件批量收发程序.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon Office
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("Office"); }
        }
    }
}
