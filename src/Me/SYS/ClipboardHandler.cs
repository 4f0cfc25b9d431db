namespace Me.SYS
{
    /// <summary>
    /// Reads and writes clipboard text as Unicode and reports failures as false or null instead of
    /// throwing.
    /// </summary>
    public class ClipboardHandler
    {
        /// <summary>
        /// Conveniently set the text to the system clipboard,
        /// </summary>
        /// <param name="strText">need to be set the text</param>
        /// <returns>success as true,false as error</returns>
        public static bool Set(string strText)
        {
            // Null or empty text is refused without touching the clipboard.
            if (strText == null || strText.Length <= 0)
            {
                return false;
            }
            // Any clipboard exception ends as false instead of reaching the caller.
            try
            {
                System.Windows.Forms.DataObject dataObj;//存储数据类
                dataObj = new System.Windows.Forms.DataObject();
                // The true flag lets readers ask for other text formats converted from this
                // Unicode text.
                dataObj.SetData(System.Windows.Forms.DataFormats.UnicodeText, true, strText);
                System.Windows.Forms.Clipboard.SetDataObject(dataObj, true);//第二个参数为true 表示当程序退出时剪切板内容不消失
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Conveniently get the text from the system clipboard,
        /// </summary>
        /// <returns>string data if else null</returns>
        public static string Get()
        {
            try
            {
                System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();//接收数据
                //看剪贴板中的数据是否为指定的格式
                if (iData.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText))
                {//UnicodeText(文本)
                    return (string)iData.GetData(System.Windows.Forms.DataFormats.UnicodeText);
                }
            }
            catch { }
            // Null means no Unicode text or a failed read, so callers must handle it.
            return null;

        }

        /// <summary>
        /// Conveniently check the text if there in the system clipboard,
        /// </summary>
        /// <returns>true as exp,false as non</returns>
        public static bool CanGetText()
        {
            try
            {
                System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();//接收数据
                // A null data object counts as no text.
                if (iData != null && iData.GetDataPresent(System.Windows.Forms.DataFormats.Text))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
