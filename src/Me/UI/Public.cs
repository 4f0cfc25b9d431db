/*
 * Copies the item and subitem texts of a ListView into a two-dimensional string array and back,
 * with items as rows and subitems as columns.
 */
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
namespace Me.UI
{
	public class Public
	{
		public Public() { }
        public class Listview
        {
            /// <summary>
            /// 将ListView转换为二维数组,仅适用于SubItems.Count数量一致的ListView
            /// 2012年10月26日 14:15:10#
            /// </summary>
            public static string[,] Get(ListView lv) {
                int a = lv.Items.Count; //行数
                int b = 0;
                if (a > 0) {
                    // The column count comes from the first item only, so an empty ListView gives
                    // a 0 by 0 array.
                    b = lv.Items[0].SubItems.Count; //列数
                }
                string[,] sz = new string[a, b];

                for (int liei = 0; liei < a; liei++) {
                    for (int liej = 0; liej < b; liej++) {
                        // Subitem 0 holds the item's own text, so column 0 of the array is each
                        // item's text.
                        sz[liei, liej] = lv.Items[liei].SubItems[liej].Text;
                    }
                }
                return sz;
            }
            /// <summary>
            /// 将二维数组转换到ListView
            /// 2012年10月26日 14:16:22#
            /// </summary>
            public static void Set(ListView lv, string[,] str) {
                // Existing items are removed even when str is null, which leaves the list empty.
                lv.Items.Clear();
                if (str != null) {
                    int a = str.GetLength(0); //行数
                    int b = 0;
                    if (a > 0) {
                        // Total length divided by rows gives the column count, e.g. a [3,4] array
                        // has Length 12, and 12 / 3 = 4.
                        b = str.Length / a;//列数
                    }

                    for (int liei = 0; liei < a; liei++) {
                        string[] cmmts = new string[b];
                        for (int liej = 0; liej < b; liej++) {
                            cmmts[liej] = str[liei, liej];
                        }
                        // Each row becomes one item, with its first element as the item text and
                        // the rest as subitems.
                        lv.Items.Insert(liei, new ListViewItem(cmmts));
                    }
                }
            }
        }
	}
}
