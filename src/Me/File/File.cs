/*
 * Holds three static helper classes over the file system. Serialize writes an object graph to a
 * file with BinaryFormatter and reads it back through a binder that admits only Hashtable,
 * ArrayList, object[], strings, decimals, dates and primitives, giving null on any failure. Get
 * finds files and folders: the pattern overloads of Dir feed PhyFolders, which reduces paths to
 * folders through MemoryData.CopyArrlist and NoNArrayList, while Dir(thePath), Dir with exclusions
 * and Dirs walk folders recursively into the shared static Flist under a lock and return copies.
 * Get also reads text, .doc and .docx content and file properties, and Set deletes tagged files of
 * listed types from one folder.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml;
using System.IO.Packaging;
using System.Text;

using Word = Microsoft.Office.Interop.Word;

namespace Me.File
{

    ///<Class type="公用程序">
    ///<Title>文件序列化与反序列化</Title>
    ///<Details>
    ///<De>
    ///<D>将内容对象(Object)序列化到文件中</D>
    ///<D>从文件中反序列化取出内容对象</D>
    ///</De>
    ///</Details>
    ///</Class>

    public class Serialize
    {
        /// <summary>
        /// <para>文件序列化操作</para>
        /// <para>常用于创建文件数据的备份或文件中重要信息的存储与提取</para>
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="FilePath">类型为System.String.文件路径</param>
        /// <param ParamNam="obj">类型为System.Object.存储的数据内容,需要事先创建或赋值</param>
        /// </summary>
        public static void FileSerialize(string FilePath, object obj)
        {
            // Both branches open with FileMode.Create, which replaces any existing content. A
            // write failure shows a message box instead of throwing, so the caller learns of it by
            // no return value.
            if (System.IO.File.Exists(FilePath))
            {
                try
                {
                    using (FileStream Fs = new FileStream(FilePath, FileMode.Create))
                    {
                        BinaryFormatter binFormat = new BinaryFormatter();
                        binFormat.Serialize(Fs, obj);
                    }
                }
                catch
                {
                    MessageBox.Show("序列化存储失败");
                }
            }
            else
            {
                // A bare file name has no folder to create.
                int FolderEnd = FilePath.LastIndexOf("\\");
                // CreateDirectory sits outside the try, so a failure to create the folder reaches
                // the caller instead of showing the message.
                if (FolderEnd > 0) { Directory.CreateDirectory(FilePath.Substring(0, FolderEnd)); }
                try
                {
                    using (FileStream Fs = new FileStream(FilePath, FileMode.Create))
                    {
                        BinaryFormatter binFormat = new BinaryFormatter();
                        binFormat.Serialize(Fs, obj);
                    }
                }
                catch
                {
                    MessageBox.Show("序列化存储失败");
                }
            }
        }

        /// <summary>
        /// <para>文件反序列化操作</para>
        /// <para>常用于创建文件数据的备份或文件中重要信息的存储与提取</para>
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="FilePath">类型为System.String.文件路径</param>
        /// </summary>
        public static object FileDeSerialize(string FilePath)
        {
            // Null comes back for a missing file and for any read failure, a type the binder
            // refuses included, so callers must treat null as no stored value. FileShare.Read lets
            // other readers open the file at the same time.
            if (System.IO.File.Exists(FilePath))
            {
                try
                {
                    using (FileStream Fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        BinaryFormatter binFormat = new BinaryFormatter();
                        // Only the settings types that FileSerialize stores are read back.
                        binFormat.Binder = new SettingsBinder();
                        return binFormat.Deserialize(Fs);
                    }
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 反序列化只接受设置文件保存的类型(Hashtable、ArrayList 与简单值),其他类型一律拒绝
        /// </summary>
        private class SettingsBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The type is resolved from its assembly-qualified name. An unresolved name leaves
                // type null, the null guard skips the IsPrimitive test, and the exception is
                // thrown.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == typeof(Hashtable) || type == typeof(ArrayList) || type == typeof(object[]) || type == typeof(string)
                    || type == typeof(decimal) || type == typeof(DateTime) || (type != null && type.IsPrimitive))
                {
                    return type;
                }
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }
    }

    ///<Class type="公用程序">
    ///<Title>获取数据</Title>
    ///<Details>
    ///<De>
    ///<D>获得指定路径下的文件指定类型的文件名集合ArrayList</D>
    ///<D>获得Word文件的内容</D>
    ///<D>获得Docx文件的内容</D>
    ///<D>获得Text文本文件的内容</D>
    ///<D>获取指定文件的信息,以字符串数组返回</D>
    ///<D>获得指定路径下的文件夹集合ArrayList</D>
    ///</De>
    ///</Details>
    ///</Class>


    public class Get
    {
        /// <summary>
        /// Shared buffer filled by getDir and getDirs; the recursive Dir and Dirs overloads lock
        /// it, clear it and return a copy, so a returned list is not changed by later calls.
        /// </summary>
        private static ArrayList Flist = new ArrayList();
        private const string _FileTypeRegular = ",|\\||;|；|，";

        /// <summary>
		/// <para>获得指定路径下的文件指定类型的文件名集合ArrayList</para> 
        /// <para>常用于获取文件夹中所有的文件列表(含子文件夹下的文件)，FileType参数可以设置为*.*以便获取文件夹下面全部文件</para> 
		/// <para><b>返 回 值：</b></para><para />
		/// <see cref="System.Collections.ArrayList">列表</see>,all file name with FileType file find from Path Directory<para />
		/// <b>参数说明：</b><para />
		/// <param name="Path">文件夹路径</param>
		/// <param name="FileType">文件类型后缀名，以;分隔文件类型，如：*.txt;*.doc;*.xls;*.htm 或 *.txt,*.doc,*.xls,*.htm 或 *.txt|*.doc|*.xls|*.htm</param>
		/// </summary>
        public static ArrayList Dir(string Path, string FileType)
        {
            // Every separator becomes a comma before splitting, so "*.txt;*.doc", "*.txt|*.doc"
            // and "*.txt *.doc" all become "*.txt,*.doc". The local Flist declared below hides the
            // shared field, so this overload needs no lock.
            FileType = FileType.Replace(";", ",");
            FileType = FileType.Replace("，", ",");
            FileType = FileType.Replace("；", ",");
            FileType = FileType.Replace(" ", ",");
            FileType = FileType.Replace("|", ",");

            string[] FileTypes = Extension.SplitArr(FileType, ",");
            ArrayList Flist = new ArrayList();
            if (string.IsNullOrEmpty(Path))
            {
                return Flist;
            }
            try
            {
                for (int i = 0; i < FileTypes.Length; i++)
                {
                    // Each pattern is searched through all subfolders, and a file matching two
                    // patterns is added twice. Any exception, such as a missing folder, ends the
                    // search and keeps the files found so far.
                    string[] files = Directory.GetFiles(Path, FileTypes[i].ToString(), SearchOption.AllDirectories);
                    for (int m = 0; m < files.Length; m++)
                    {
                        Flist.Add(files[m].ToString());
                    }
                }
            }
            catch{}
            // Sorting uses ArrayList's default comparer over the full path strings.
            Flist.Sort();
            return Flist;
        }

        /// <summary>
        /// <para>获得指定文件夹中特定类型的文件集合</para>
        /// <para>FileType参数可以设置为*.*以便获取文件夹下面全部文件</para>
        /// <para><b>返 回 值：</b></para><para />
        /// <see cref="System.Collections.ArrayList">列表</see>,all file name with FileType file find from Path Directory<para />
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="Path">文件夹路径</param>
        /// <param ParamNam="FileType">文件类型后缀名</param>       
        /// <param ParamNam="SearchType">遍历文件类型,参数为表示"SearchOption.AllDirectories"表示遍历所有子目录和文件,SearchOption.TopDirectoryOnly表示只遍历当前指定目录下的文件</param>
        /// </summary>
        public static ArrayList Dir(string Path, string FileType,SearchOption SearchType)
        {
            FileType = FileType.Replace(";", ",");
            FileType = FileType.Replace("，", ",");
            FileType = FileType.Replace("；", ",");
            FileType = FileType.Replace(" ", ",");
            FileType = FileType.Replace("|", ",");

            string[] FileTypes = Extension.SplitArr(FileType, ",");
            ArrayList Flist = new ArrayList();
            if (string.IsNullOrEmpty(Path))
            {
                return Flist;
            }
            try
            {
                for (int i = 0; i < FileTypes.Length; i++)
                {
                    // Works like the two-argument Dir, except that SearchType chooses between the
                    // whole tree and the top folder only.
                    string[] files = Directory.GetFiles(Path, FileTypes[i].ToString(), SearchType);
                    for (int m = 0; m < files.Length; m++)
                    {
                        Flist.Add(files[m].ToString());
                    }
                }
            }
            catch { }
            Flist.Sort();
            return Flist;
        }

        /// <summary>
        /// <para>获得指定文件夹中特定类型文件集合,文件路径将利用正则表达式进一步筛选(Regx参数)。</para>
        /// <para>常用于获取文件夹中所有的文件列表(含子文件夹下的文件),FileType参数可以设置为*.*以便获取文件夹下面全部文件</para>
        /// <para><b>返 回 值：</b></para><para />
        /// <see cref="System.Collections.ArrayList">列表</see>,all file name with FileType file find from Path Directory<para />
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="VirtualPath">文件夹路径</param>
        /// <param ParamNam="FileType">文件类型后缀名</param>
        /// <param ParamNam="Regx">文件路径筛选正则表达式</param>
        /// </summary>
        public static ArrayList PhyFolders(string VirtualPath, string FileType, string Regx)
        {
            string Path = null;
            try
            {
                Path = VirtualPath;
            }
            catch
            {
                Path = null;
            }
            System.Collections.ArrayList FolderList = new System.Collections.ArrayList();
            if (string.IsNullOrEmpty(Path))
            {
                return FolderList;
            }
            // Each file path is cut to its first Regx match and skipped if already present, and an
            // empty Regx keeps the whole path. NoNArrayList then removes any duplicates left, and
            // the list is sorted.
            Me.DB.MemoryData.CopyArrlist(FolderList, Dir(Path, FileType), Regx);
            Me.DB.MemoryData.NoNArrayList(FolderList);
            FolderList.Sort();
            return FolderList;
        }

        /// <summary>
        /// <para>获得指定文件夹中特定类型文件所在的文件夹集合</para>
        /// <para>常用于获取文件夹中所有的文件夹列表(含子文件夹),FileType参数可以设置为*.*以便获取文件夹下面全部文件</para>
        /// <para><b>返 回 值：</b></para><para />
        /// <see cref="System.Collections.ArrayList">列表</see>,all file name with FileType file find from Path Directory<para />
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="VirtualPath">文件夹路径</param> 
        /// <param ParamNam="FileType">文件类型后缀名</param>
        /// </summary>
        public static ArrayList PhyFolders(string VirtualPath,string FileType)
        {
            string Path = null;
            try
            {
                Path = VirtualPath;
            }
            catch
            {
                Path = null;
            }
            System.Collections.ArrayList FolderList = new System.Collections.ArrayList();
            if (string.IsNullOrEmpty(Path))
            {
                return FolderList;
            }
            // The pattern takes a drive letter, a colon and, greedily, everything up to the last
            // backslash, so "C:\a\b\x.txt" becomes "C:\a\b\". Paths with no letter followed by a
            // colon are dropped, and a folder holding several matching files appears once.
            Me.DB.MemoryData.CopyArrlist(FolderList, Dir(Path, FileType), "[A-Za-z]\\:(.{1,}\\\\){0,}");
            Me.DB.MemoryData.NoNArrayList(FolderList);
            FolderList.Sort();
            return FolderList;
        }

        private static void getDir(string thePath)
        {
            // Adds the folder's direct subfolders, then recurses into each, so a level's folders
            // come before their descendants. An unreadable folder throws out through Dir.
            string[] fileList = Directory.GetDirectories(thePath);
            Flist.AddRange(fileList);
            for (int i = 0; i < fileList.Length; i++)
            {
                getDir(fileList[i]);
            }
        }
     
        /// <summary>
        /// 获得目录清理。
        /// </summary>
        ///<Exp detail="清除目录缓存"></Exp>
        public static void Clear()
        {
            // Clear and Close do the same work: they empty the shared list and force a garbage
            // collection.
            Flist.Clear();
            GC.Collect();
        }

        /// <summary>
        /// 获得目录关闭,回收资源耗费过大的对象。
        /// </summary>
        ///<Exp detail="当此对象不在需要时调用"></Exp>
        public static void Close()
        {
            Flist.Clear();
            GC.Collect();
        }

        private static void getDir(string thePath, ArrayList exceptDir)
        {
            string[] fileList = Directory.GetDirectories(thePath);
            for (int i = 0; i < fileList.Length; i++)
            {
                
                bool allowed = true;
                for (int j = 0; j < exceptDir.Count; j++)
                {
                    // An excluded path longer than the candidate cannot be its prefix, so it is
                    // passed over.
                    if (exceptDir[j].ToString().ToLower().Length > fileList[i].ToLower().Length)
                    {
                        continue;
                    }
                    // The test is a case-insensitive prefix, so excluding "C:\a" also excludes
                    // "C:\ab", and an excluded folder's subtree is not walked at all.
                    if (fileList[i].ToLower().StartsWith(exceptDir[j].ToString().ToLower()))
                    {
                        allowed = false;
                        break;
                    }
                }
                if ( allowed==true )
                {
                    // The Contains check keeps a folder from being listed twice.
                    if (!Flist.Contains(fileList[i]))
                    {
                        Flist.Add(fileList[i]);
                    }
                    getDir(fileList[i], exceptDir);
                }
            }
        }


        /// <summary>
        /// 返回一个ArrayList。
        /// </summary>
        ///<Exp detail="剑系统指定文件夹返回一个ArrayList,ArrayList包含了给定文件夹下边的所有子文件夹列表"></Exp>
        public static ArrayList Dir(string thePath)
        {
            lock (Flist)
            {
                // Clear runs first so the shared list holds only this walk, and new ArrayList
                // copies it before the lock is released.
                Clear();
                getDir(thePath);
                return new ArrayList(Flist);
            }
        }
        /// <summary>
        /// 返回一个ArrayList。
        /// </summary>
        ///<Exp detail="剑系统指定文件夹返回一个ArrayList,ArrayList包含了给定文件夹下边的所有子文件夹列表,跳过exceptDir中指定的文件夹"></Exp>
        public static ArrayList Dir(string thePath,ArrayList exceptDir)
        {
            lock (Flist)
            {
                Clear();
                getDir(thePath,exceptDir);
                return new ArrayList(Flist);
            }
        }

        /// <summary>
        /// 返回一个ArrayList。
        /// </summary>
        ///<Exp detail="剑系统指定文件夹返回一个ArrayList,ArrayList包含了给定文件夹下边的所有子文件夹及文件的列表"></Exp>
        public static ArrayList Dirs(string thePath)
        {
            lock (Flist)
            {
                Clear();
                // Root files come first, then getDirs adds each subfolder followed by its files.
                Flist.AddRange(Directory.GetFiles(thePath));
                getDirs(thePath);
                return new ArrayList(Flist);
            }
        }


        /// <summary>
        /// 返回一个ArrayList。
        /// </summary>
        ///<Exp detail="剑系统指定文件夹返回一个ArrayList,ArrayList包含了给定文件夹下边的所有子文件夹及指定类型文件的列表"></Exp>
        public static ArrayList Dirs(string thePath,string FileType)
        {
            lock (Flist)
            {
                Clear();
                // Patterns are lowercased and "*." becomes ".", so "*.TXT;*.Doc" turns into
                // ".txt,.doc" for comparison with extensions. If ".*" is in the list, every
                // collected file and folder is returned.
                FileType = FileType.ToLower();
                FileType = FileType.Replace(" ", ",");
                FileType = FileType.Replace("*.", ".");
                FileType = FileType.Replace(";", ",");
                FileType = FileType.Replace("，", ",");
                FileType = FileType.Replace("；", ",");
                FileType = FileType.Replace(" ", ",");
                FileType = FileType.Replace("|", ",");
                ArrayList FileTypeList = Extension.SplitArrList(FileType, ",");
                Flist.AddRange(Directory.GetFiles(thePath));
                getDirs(thePath);
                if (FileTypeList.Contains(".*"))
                {
                    return new ArrayList(Flist);
                }
                else
                {
                    ArrayList FileList = new ArrayList();
                    for (int i = 0; i < Flist.Count; i++)
                    {
                        string FilePath = Flist[i].ToString();
                        // The extension is taken from the last dot of the full path, lowercased,
                        // and must equal a list entry. A path with no dot is skipped, and so is
                        // one whose only dot sits at index 0. Folders are in Flist too and are
                        // kept only when their path ends in a listed extension.
                        int DotIndex = FilePath.LastIndexOf(".");
                        if (DotIndex >= 1)
                        {
                            if (FileTypeList.Contains(FilePath.Substring(DotIndex).ToLower()))
                            {
                                FileList.Add(FilePath);
                            }
                        }
                    }
                    return FileList;
                }
            }
        }

	    private static void getDirs(string path)
	    {
            // Every subfolder at this level is added, each followed by its files, and only after
            // the whole level is listed does the method recurse.
            string[] fileList = Directory.GetDirectories(path);
            int i=0;
	        for (; i<fileList.LongLength; i++)
	        {
                string[] subFileList = Directory.GetFiles(fileList[i]);
	            Flist.Add(fileList[i]);
	            Flist.AddRange(subFileList);
	        }
	        for (i=0; i<fileList.Length; i++)
	        {
		        getDirs(fileList[i]);
	        }
	    }

        /// <summary>
        /// 文本文件读取
        /// </summary>
        /// <param name="txtFileName">需要读取的文件,绝对地址</param>
        /// <returns>读取得到的内容</returns>
        public static string Text(string txtFileName)
        {
            try
            {
                // The file is decoded as GB2312. Any failure, a missing file or an unavailable
                // encoding included, returns an empty string, which cannot be told apart from an
                // empty file.
                using (FileStream fs = new FileStream(txtFileName, FileMode.Open, FileAccess.Read))
                using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    return sr.ReadToEnd();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取文件属性
        /// </summary>
        /// <param name="FileName">需要提取属性的文件路径</param>
        /// <returns>返回文件属性的字符串集合</returns>
        public static string[] Propertys(string FileName)
        {
            // Most FileInfo properties report defaults for a missing file, but reading Length
            // throws FileNotFoundException, so for a missing path the method throws before
            // returning.
            FileInfo f2 = new FileInfo(FileName);
            string[] t = new string[14];
            t[0] = "CreationTime:      " + f2.CreationTime;
            t[1] = "CreationTimeUtc:   " + f2.CreationTimeUtc;
            t[2] = "Directory:         " + f2.Directory;
            t[3] = "DirectoryName:     " + f2.DirectoryName;
            t[4] = "Exists:            " + f2.Exists;
            t[5] = "Extension:         " + f2.Extension;
            t[6] = "FullName:          " + f2.FullName;
            t[7] = "IsReadOnly:        " + f2.IsReadOnly;
            t[8] = "LastAccessTime:    " + f2.LastAccessTime;
            t[9] = "LastAccessTimeUtc: " + f2.LastAccessTimeUtc;
            t[10] = "LastWriteTime:     " + f2.LastWriteTime;
            t[11] = "LastWriteTimeUtc:  " + f2.LastWriteTimeUtc;
            t[12] = "Length:            " + f2.Length;
            t[13] = "Name:              " + f2.Name;
            return t;
        }

        /// <summary>
        /// 获取文件属性
        /// </summary>
        /// <param name="FileName">需要提取属性的文件路径</param>
        /// <returns>返回文件属性的字符串集合</returns>
        public static string[] Property(string FileName)
        {
            FileInfo f2 = new FileInfo(FileName);
            string[] t = new string[3];
            t[0] = "文 件 名: " + f2.Name;
            t[1] = "修改日期: " + f2.LastWriteTimeUtc;
            // Length is divided by 1024 as a long, which drops the remainder, and then formatted
            // with "n": 5000 bytes gives 4, shown as "4.00 KB" in a culture that uses a dot. The
            // modification time is shown in UTC.
            t[2] = "大    小: " + (f2.Length / 1024).ToString("n") + " KB";
            return t;
        }

        /// <summary>
        /// 文档文件读取
        /// </summary>
        /// <param name="docFileName">需要读取的文件,绝对地址</param>
        /// <returns>读取得到的内容</returns>
        public static string Doc(string docFileName)
        {
            
            Thread.Sleep(50);
            // Starts a Word instance through COM interop; Missing.Value fills every optional
            // argument of Open, Close and Quit, so Word's defaults apply.
            Microsoft.Office.Interop.Word.ApplicationClass app = new Microsoft.Office.Interop.Word.ApplicationClass();
            Object filename = docFileName;
            Object nullobj = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Word.Document doc = app.Documents.Open(ref filename, ref nullobj, ref nullobj, ref nullobj,
                                                                                        ref nullobj, ref nullobj, ref nullobj, ref nullobj,
                                                                                        ref nullobj, ref nullobj, ref nullobj, ref nullobj,
                                                                                        ref nullobj, ref nullobj, ref nullobj, ref nullobj);
            // The text is read before Close because the document cannot be used afterwards. If
            // Close or Quit throws, the text is still returned; an exception from starting Word,
            // from Open or from reading the text reaches the caller.
            string Text = doc.Content.Text;

            try
            {
                doc.Close(ref nullobj, ref nullobj, ref nullobj);
                app.Quit(ref nullobj, ref nullobj, ref nullobj);
                return Text;
            }
            catch 
            {
                return Text;
            }
        }

        /// <summary>
        /// Docx文档文件读取,仅适用当前Docx文件格式标准
        /// </summary>
        /// <param name="docFileName">需要读取的文件,绝对地址</param>
        /// <returns>读取得到的内容</returns>
        public static string Docx(string docFileName)
        {
            string errorContent = "";//提取中出现错误时返回的内容

            try
            {
                // Opens the file as an Open Packaging Conventions package and reads only the part
                // /word/document.xml, the main body; headers, footers and notes are in other
                // parts.
                using (Package Wordpkg = Package.Open(docFileName))
                {
                    Uri Worduri = new Uri(@"/word/document.xml", UriKind.Relative);
                    PackagePart Wordpart = Wordpkg.GetPart(Worduri);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Wordpart.GetStream());
                    // InnerText joins all text nodes with no separators, so paragraphs run
                    // together. Any failure, such as a missing file, a file that is not a package,
                    // or a missing part, returns the empty string.
                    return doc.InnerText;
                }
            }
            catch 
            { 
                return errorContent; 
            }
        }
    }

    ///<Class type="公用程序">
    ///<Title>磁盘清理子程序</Title>
    ///<Details>
    ///<De>
    ///<D>清除指定目录下以指定标记开头的指定类型文件</D>
    ///</De>
    ///</Details>
    ///</Class>
    public class Set
    {
        /// <summary>
        /// 清除指定目录下以指定标记开头的指定类型文件。
        /// </summary>
        public static void Clear(string SystemPath,string Tag, string FileType)
        {
            // Only files directly inside SystemPath are checked, not those in subfolders.
            string[] directory = Directory.GetFiles(SystemPath);//设定文件路径，删除该路径下符合条件的文件
            ArrayList dirlist = new ArrayList();
            for (int i = 0; i < directory.Length; i++)
            {
                // Tag must be a case-insensitive prefix of the file name, and a file with no
                // extension is never deleted.
                FileInfo a = new FileInfo(directory[i].ToString());
                // The extension must equal one listed type, such as ".doc" in "*.doc;*.txt".
                if (a.Extension != "" && Array.IndexOf(FileType.ToLower().Replace("*", "").Split(',', ';', '|', ' ', '，', '；'), a.Extension.ToLower()) >= 0
                    && a.Name.ToLower().StartsWith(Tag.ToLower()))
                {
                    dirlist.Add(a.FullName);
                    try
                    {
                        // A file that cannot be deleted, for example because it is locked, is
                        // passed over and the loop goes on.
                        System.IO.File.Delete(a.FullName);
                    }
                    catch { }
                }
            }
        }
    }
}
