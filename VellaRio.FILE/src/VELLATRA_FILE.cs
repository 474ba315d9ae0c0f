/*
 * Static helpers for files and folders. They split a path into folder, name and extension, report
 * sizes, and split a file into numbered parts or join parts back together. They also copy and
 * rename folders, hash a file with MD5, open items in the shell, and read or write whole files as
 * byte arrays. SplitFile names its parts from the source's name without extension, taken from
 * Path2, and CombinFile can rebuild the joined name from the first part by dropping its number
 * segment. PathPlus feeds CopyDir2 and Rename, and an extension class forwards two helpers as
 * extension methods.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace VellaRio.FILE
{
    /// <summary>
    /// The class holds no fields, so its methods share nothing between calls.
    /// </summary>
    public class VELLATRA_FILE
    {
        /// <summary>
        /// 获取当前程序集的目录
        /// </summary>
        public static string Path(int i)
        {
            /*
            Assembly.GetCallingAssembly()是调用这个方法的方法所在的程序集。
            Assembly.GetExecutingAssembly()是这个方法定义所在的程序集。
            在很多时候出于简便，上面两个方法返回的值是一样的。
            但是在条件1:A调用B,B中有"Assembly.GetExecutingAssembly()";
            条件2：两个方法处于两个不同的程序集中。
            在上面两个条件同时满足的情况下，两个方法返回的值是不一样的。
            另外，上述的两个方法是Assembly的两个静态方法，如果调用这两个方法的程序集是托管的程序集，返回的是一个程序集对象，如果调用这两个方法的程序集是未托管的程序集，则返回值是null。
            */
            string sCodeBase = new Uri(Assembly.GetCallingAssembly().GetName().CodeBase).LocalPath;

            // sCodeBase is the local file path of the calling assembly, so the folder here is the
            // one that assembly was loaded from.
            string FilePath = System.IO.Path.GetDirectoryName(sCodeBase);

            string sFileName = System.IO.Path.GetFileNameWithoutExtension(sCodeBase);

            string sFileExtension = System.IO.Path.GetExtension(sCodeBase);

            string sFileFolder = FilePath;

            string sFile = System.IO.Path.GetFileName(sCodeBase);

            // The full path is rebuilt with a backslash, so case 4 always uses that separator.
            string sFileFolderFile = sFileFolder + "\\" + sFile;

            // For C:\app\tool.dll, 0 gives C:\app, 1 gives tool, 2 gives .dll with its dot, 3
            // gives tool.dll and 4 gives C:\app\tool.dll; any other value falls back to the
            // folder.
            switch (i)
            {
                case 0: return sFileFolder;
                case 1: return sFileName;
                case 2: return sFileExtension;
                case 3: return sFile;
                case 4: return sFileFolderFile;
                default: return sFileFolder;
            }
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="sPath">文件路径</param>
        /// <param name="iType">byte kb mb gb</param>
        public static long FileLenth(string sPath, int iType)
        {
            FileInfo fi = new FileInfo(sPath);
            // Sizes come from integer division, so fractions are dropped: a 1,500,000 byte file
            // gives 1464 for KB and 1 for MB. Any iType other than 0 to 3 gives 0.
            switch (iType)
            {
                case 0: return fi.Length;
                case 1: return fi.Length / 1024;
                case 2: return fi.Length / 1048576;
                case 3: return fi.Length / 1073741824;
                default: return 0;
            }
        }

        /// <summary>
        /// 获取文件路径文件型解析
        /// </summary>
        /// <param name="sPath">文件全路径名称</param>
        /// <param name="iType">路径输出类型</param>
        public static string Path2(string sPath, int iType)
        {
            // The path is split only on backslashes, so forward slashes stay inside segments.
            string[] arrSplitPath = sPath.Split(new char[] { '\\' });
            
            string sFilePath = "";
            // Every segment but the last is joined with a trailing backslash, which the Substring
            // then removes.
            for(int i = 0; i < arrSplitPath.Length - 1; i++){sFilePath += arrSplitPath[i] + "\\";}
            sFilePath = sFilePath.Substring(0, sFilePath.Length - 1);
            
            // The extension is the text after the final dot, without the dot, unlike Path. For
            // C:\a\b.tar.gz this gives folder C:\a, name b.tar, extension gz and file b.tar.gz; a
            // name with no dot becomes its own extension.
            string[] arrSplitFile = arrSplitPath[arrSplitPath.Length - 1].Split(new char[] { '.' });

            string sExtension = arrSplitFile[arrSplitFile.Length - 1];

            string sNameWithoutExtension = "";
            for (int i = 0; i < arrSplitFile.Length - 1; i++) { sNameWithoutExtension += arrSplitFile[i] + "."; }
            // This removes the final dot. A name with no dot leaves this string empty, and it
            // is then left as it is.
            if (sNameWithoutExtension.Length > 0)
                sNameWithoutExtension = sNameWithoutExtension.Substring(0, sNameWithoutExtension.Length-1);

            string sFilePath_Finnal = sFilePath;
            string sExtension_Finnal = sExtension;
            string sNameWithoutExtension_Finnal = sNameWithoutExtension;
            string sFile_Finnal = arrSplitPath[arrSplitPath.Length - 1];

            // Any iType outside 0 to 3 returns the folder.
            switch (iType)
            {
                case 0: return sFilePath_Finnal;
                case 1: return sNameWithoutExtension_Finnal;
                case 2: return sExtension_Finnal;
                case 3: return sFile_Finnal;
                default: return sFilePath_Finnal;
            }
        }
        
        /// <summary>
        /// 分割文件
        /// </summary>
        /// <param name="strFlag">分割单位</param>
        /// <param name="intFlag">分割大小</param>
        /// <param name="strPath">存储路径</param>
        /// <param name="strFile">源文件完整路径</param>
        public static string SplitFile(string strFlag, int intFlag, string strPath, string strFile, bool bName)
        {
            string strFileNameWithoutExtension = Path2(strFile, 1);
            long size = 0;
            // size is the part length in bytes; for example "KB" with 4 gives 4096.
            switch (strFlag)
            {
                case "Byte":
                    size = intFlag;
                    break;
                case "KB":
                    size = intFlag * 1024;
                    break;
                case "MB":
                    size = intFlag * 1024 * 1024;
                    break;
                case "GB":
                    size = (long)intFlag * 1024 * 1024 * 1024;
                    break;
            }
            FileStream fs = new FileStream(strFile, FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            byte[] buffer;
            // index is the part count, rounded up: a 10,000 byte file with 4096-byte parts has 2
            // full parts plus 1808 bytes left over, so 3 parts.
            int index = (int)(fs.Length / size);
            if (fs.Length % (size) != 0)
                index += 1;
            string[] FileNames = new string[index];
            // The part extension is the text after the last dot anywhere in the full source path.
            string[] arrSplitDot = strFile.Split(new char[] { '.' });
            for (int i = 1; i <= index; i++)
            {
                // Parts are named folder\name.NNNNNN.ext with a six-digit number starting at 1, as
                // in data.000003.bin; CombinFile's name rebuild drops this second-to-last dot
                // segment.
                string DesName = strPath + "\\" + strFileNameWithoutExtension + "." + i.ToString().PadLeft(6, '0') + "." + arrSplitDot[arrSplitDot.Length -1];
                FileNames[i - 1] = DesName;
                // Create mode overwrites an existing part of the same name.
                FileStream fs2 = new FileStream(DesName, FileMode.Create);
                BinaryWriter w = new BinaryWriter(fs2);
                long remaining = size;
                // Each part is copied in reads of at most 1 MB until size bytes are written; the
                // last part stops when the reader returns nothing, so it holds only the remainder.
                while (remaining > 0)
                {
                    buffer = r.ReadBytes((int)Math.Min(remaining, 1024 * 1024));
                    if (buffer.Length == 0) break;
                    w.Write(buffer);
                    remaining -= buffer.Length;
                }
                w.Close();
                fs2.Close();
            }
            r.Close();
            fs.Close();
            // With bName the caller gets only "True"; otherwise it gets every part path, each
            // followed by "|", the last included.
            if (bName)
            {
                return "True";
            }
            else 
            {
                string sNames = "";
                for (int j = 0; j < FileNames.Length; j++)
                {
                    sNames += FileNames[j] + "|";
                }
                return sNames;
            }
        }
        
        /// <summary>
        /// 合并文件
        /// </summary>
        public static void CombinFile(string[] strFile, bool bName,string sName, string sPath)
        {//传入的数组文件名顺序一定要正确
            string strNewFileName = "";
            if (bName)
            {
                //001Name在前  001Name在后
                string[] strFirstPath = strFile[0].Split(new char[] { '\\' });
                string[] strFirstName = strFirstPath[strFirstPath.Length - 1].Split(new char[] { '.' });
                string sFirstName = "";
                // This drops the part number and keeps the dots and the extension. For example,
                // "a.b.000001.txt" becomes "a.b.txt". The result is placed in the folder of the
                // first part.
                for (int i = 0; i < strFirstName.Length - 2; i++)
                {
                    sFirstName += strFirstName[i] + ".";
                }
                strNewFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strFile[0]), sFirstName + strFirstName[strFirstName.Length - 1]);
            }
            else
            {
                strNewFileName = sPath + "\\" + sName;
            }
            FileStream fs = null;
            // Create mode replaces any existing file with this name.
            fs = new FileStream(strNewFileName, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            FileStream fr = null;
            BinaryReader r = null;
            // Each part is read whole in one ReadBytes call sized by its length and appended after
            // the previous one.
            for (int i = 0; i < strFile.Length; i++)
            {
                fr = new FileStream(strFile[i].ToString(), FileMode.Open);
                r = new BinaryReader(fr);
                w.Write(r.ReadBytes((int)fr.Length));
                r.Close();
                fr.Close();
            }
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// 判断sPath是文件还是文件夹还是盘符
        /// </summary>
        public static int IsFileFolderDriver(string sPath)
        {
            // Returns 0 for an existing file, 1 for an existing folder, 2 for a folder whose
            // second-to-last character is a colon, and 3 when nothing exists at the path; files
            // are checked first.
            if (File.Exists(sPath))
            {
                return 0;
            }
            else if (Directory.Exists(sPath))
            {
                // For "C:\" the character at Length-2 is ':', giving 2; for "C:\Data" it is 't',
                // giving 1.
                if (sPath[sPath.Length - 2] == ':')
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            else 
            {
                return 3;
            }
        }

        /// <summary>
        /// 获取文件路径通用
        /// </summary>
        /// <param name="isFileFolder">true是文件  false是文件夹</param>
        /// <param name="iType">0rootpath  1filename  2extension  3file</param>
        public static string PathPlus(string sPath, bool isFileFolder, int iType)
        {
            // For a file, sRootPath is its parent folder. For a drive root it is the path without
            // its last two characters, so "C:\" gives "C". For any other folder it is the last
            // segment, splitting on either slash.
            string sRootPath = "";
            if (isFileFolder)
            {
                sRootPath = System.IO.Path.GetDirectoryName(sPath);
            }
            else
            {
                if (IsFileFolderDriver(sPath) == 2)
                {
                    sRootPath = sPath.Substring(0, sPath.Length - 2);
                }
                else
                {
                    string[] cuts = sPath.Split(new char[] { '\\', '/' });
                    sRootPath = cuts[cuts.Length - 1];
                }
            }

            // Cases 1 to 3 ignore isFileFolder and take the whole path through System.IO.Path; any
            // other iType returns null.
            switch (iType)
            {
                case 0: return sRootPath;
                case 1: return System.IO.Path.GetFileNameWithoutExtension(sPath);
                case 2: return System.IO.Path.GetExtension(sPath);
                case 3: return System.IO.Path.GetFileName(sPath);
                default: return null;
            }
        }

        /// <summary>
        /// 文件夹的名称（路径最后一段），即 CopyDir2 在目标下建的子文件夹名
        /// </summary>
        public static string PathPlus(string sPath)
        {
            return PathPlus(sPath, false, 0);
        }

        /// <summary>
        /// 在此文件运行处打开资源管理器
        /// </summary>
        public static void LocateFile(string sPath)
        {
            // Explorer 只有 Windows 有：其他平台打开所在的文件夹
            if (!VELLATRA_SYS.IsWindows) { OpenPath(System.IO.Path.GetDirectoryName(sPath)); return; }
            // Explorer's /select, switch opens the containing folder with the item highlighted.
            System.Diagnostics.Process.Start("Explorer", "/select," + sPath);
        }

        /// <summary>
        /// 用关联的程序打开文件或文件夹（Mono 交给 xdg-open）；没有能打开它的程序时只提示它的位置
        /// </summary>
        public static void OpenPath(string sPath)
        {
            if (!VELLATRA_SYS.IsWindows) sPath = sPath.Replace('\\', '/');
            // Process.Start with a bare path leaves the choice of program to the shell. A
            // Win32Exception is shown as a message box with the path, and other exceptions pass
            // through.
            try { System.Diagnostics.Process.Start(sPath); }
            catch (System.ComponentModel.Win32Exception) { System.Windows.Forms.MessageBox.Show("没有能打开它的程序，它在：\r\n" + sPath, "提示"); }
        }

        /// <summary>
        /// 替换掉文件名里非法字符
        /// </summary>
        public static string ReplaceIllegalFileName(string sFileFolderName, string sReplaceChar)
        {
            // A null replacement becomes empty, so the listed characters are then simply removed.
            sReplaceChar = (null == sReplaceChar ? "" : sReplaceChar);

            // The replacement is stripped of the same nine characters so it cannot bring one back;
            // for example "_:" becomes "_".
            string s = sReplaceChar.Replace("\\", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");

            // For example "a:b?c" with "_" gives "a_b_c"; only the nine characters listed here are
            // replaced.
            return sFileFolderName.Replace("\\", s).Replace("/", s).Replace(":", s).Replace("*", s).Replace("?", s).Replace("\"", s).Replace("<", s).Replace(">", s).Replace("|", s);
        }

        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        public static void CopyDir(string sourcePath, string destPath)
        {
            // Target paths are formed by replacing every occurrence of sourcePath inside each
            // path. Folders, destPath itself included, are created first so that File.Copy has
            // somewhere to write. Files that already exist are overwritten.
            Directory.CreateDirectory(destPath);
            foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories)) Directory.CreateDirectory(dirPath.Replace(sourcePath, destPath));
            foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories)) File.Copy(newPath, newPath.Replace(sourcePath, destPath), true);
        }
        /// <summary>
        /// 拷贝文件夹2
        /// </summary>
        public static void CopyDir2(string sourcePath, string destPath)
        {
            // Unlike CopyDir, the source folder itself is recreated under destPath: copying
            // C:\src\photos into D:\bak gives D:\bak\photos with the tree inside.
            destPath = destPath + "\\" + PathPlus(sourcePath, false, 0);

            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            // Paths are mapped by replacing sourcePath, and folders are made before files so every
            // copy target exists; existing files are overwritten.
            foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories)) Directory.CreateDirectory(dirPath.Replace(sourcePath, destPath));
            foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories)) File.Copy(newPath, newPath.Replace(sourcePath, destPath), true);
        }

        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="bFileFolder">True是文件，False是文件夹</param>
        public static void Rename(bool bFileFolder, string sPath, string sNewName)
        {
            if (bFileFolder)
            {
                // A file keeps the folder and extension found by Path2, so only its name changes:
                // C:\a\old.txt renamed to new becomes C:\a\new.txt.
                File.Move(sPath, Path2(sPath, 0) + "\\" + sNewName + "." + Path2(sPath, 2));
            }
            else
            {
                // A folder moves to sNewName inside its parent, which PathPlus with isFileFolder
                // true gets from GetDirectoryName.
                Directory.Move(sPath, PathPlus(sPath, true, 0) + "\\" + sNewName);
            }
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        public static double GetFileSize(string sFilePath, long lb, out string sUnit)
        {
            // sFilePath is not read; the unit depends on lb alone. Thresholds use strict
            // greater-than, so exactly 1024 bytes stays 1024 "B", while 1536 gives 1.5 KB.
            double d = 0;

            if (lb > 1024 * 1024 * 1024)
            {
                sUnit = "GB";
                d = Math.Round(Convert.ToDouble(lb) / (1024 * 1024 * 1024), 2);//保留2位小数
            }
            else if (lb > 1024 * 1024)
            {
                sUnit = "MB";
                d = Math.Round(Convert.ToDouble(lb) / (1024 * 1024), 2);//保留2位小数
            }
            else if (lb > 1024)
            {
                sUnit = "KB";
                d = Math.Round(Convert.ToDouble(lb) / 1024, 2);//保留2位小数
            }
            else
            {
                sUnit = "B";
                d = Math.Round(Convert.ToDouble(lb), 2);//保留2位小数
            }

            return d;
        }

        /// <summary>
        /// 获取文件大小---自动
        /// </summary>
        public static string GetFileSize(string sFilePath)
        {
            //定义一个FileInfo对象，是指与filePath所指向的文件相关联，以用于下面获取文件大小
            FileInfo fileInfo = new FileInfo(sFilePath);
            //定义一个long变量，用于存储文件的长度，以字节为单位
            long lBytes = fileInfo.Length;

            string sUnit;
            // The result is the number and the unit joined by "|", as in "1.5|KB" for 1536 bytes;
            // the number is formatted in the current culture.
            double dSizeFile = GetFileSize(sFilePath, lBytes, out sUnit);

            return dSizeFile + "|" + sUnit;
        }

        /// <summary>
        /// 获取文件MD5
        /// </summary>
        public static string GetFileMd5(string sFilePath)
        {
            int bufferSize = 1024 * 16;//自定义缓冲区大小16K
            byte[] buffer = new byte[bufferSize];
            // The file is opened read-only with FileShare.Read, so other readers may keep it open.
            Stream inputStream = File.Open(sFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            HashAlgorithm hashAlgorithm = new MD5CryptoServiceProvider();
            int readLength = 0;//每次读取长度
            byte[] output = new byte[bufferSize];
            // The file is hashed in 16 KB chunks so it is never held whole in memory;
            // TransformBlock needs output, but the bytes it copies there are not used.
            while ((readLength = inputStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                //计算MD5
                hashAlgorithm.TransformBlock(buffer, 0, readLength, output, 0);
            }
            //完成最后计算，必须调用(由于上一部循环已经完成所有运算，所以调用此方法时后面的两个参数都为0)
            hashAlgorithm.TransformFinalBlock(buffer, 0, 0);
            // BitConverter gives hyphen-separated uppercase hex pairs; removing the hyphens leaves
            // 32 hex characters.
            string md5 = BitConverter.ToString(hashAlgorithm.Hash);
            hashAlgorithm.Clear();
            inputStream.Close();

            md5 = md5.Replace("-", "");

            return md5;
        }
        

        /// <summary>
        /// 文件转换为字节数组
        /// </summary>
        public static byte[] FileToBytes(string sFilePath)
        {
            using (FileStream fsObj = new FileStream(sFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (BinaryReader br = new BinaryReader(fsObj))
                {
                    // The whole file is read in one call sized by its length.
                    return br.ReadBytes((int)fsObj.Length);
                }
            }
        }

        /// <summary>
        /// 字节数组转换为指定文件
        /// </summary>
        public static void BytesToFile(byte[] fileBytes, string sFilePath)
        {
            //FileStream & MemoryStream都可以
            using (BinaryWriter bw = new BinaryWriter(File.Open(sFilePath, FileMode.Create, FileAccess.ReadWrite)))
            {
                // Create mode replaces any existing file, so afterwards the file holds exactly
                // fileBytes.
                bw.Write(fileBytes);
            }
        }
    }

    /// <summary>
    /// VELLATRA_FILE 方法的扩展写法
    /// </summary>
    public static class VELLATRA_FILE_EX
    {
        /// <summary>
        /// These forwarders let callers write sPath.PathPlus(...) and bytes.BytesToFile(...).
        /// </summary>
        public static string PathPlus(this string sPath, bool isFileFolder, int iType)
        {
            return VELLATRA_FILE.PathPlus(sPath, isFileFolder, iType);
        }

        public static void BytesToFile(this byte[] fileBytes, string sFilePath)
        {
            VELLATRA_FILE.BytesToFile(fileBytes, sFilePath);
        }
    }
}
