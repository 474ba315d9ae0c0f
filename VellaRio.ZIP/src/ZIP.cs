/*
 * Builds and extracts zip archives with the Ionic.Zip library, and reports each outcome as a
 * string: an empty string means success, and anything else is an error message. The two Zip
 * overloads differ only in where each entry goes inside the archive. The dictionary overload
 * derives the location from the source path, while the list overload takes it from each CList.
 * Both set the optional password before adding entries, add every input, create the output
 * directory if it is missing, and then save. UnZip opens an existing archive and extracts every
 * entry, overwriting files that already exist.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Ionic.Zip;


namespace VellaRio.ZIP
{
    /// <summary>
    /// Describes one input to the list-based Zip overload: the source path, whether it is a
    /// directory, and the directory path it should have inside the archive.
    /// </summary>
    public class CList
    {
        public CList(string sPath, bool bIsFolder, string sFolders)
        {
            this.sPath = sPath;
            this.bIsFolder = bIsFolder;
            this.sFolders = sFolders;
        }
        public string sPath { get; set; }
        public bool bIsFolder { get; set; }
        public string sFolders { get; set; }
    }

    public class VELLATRA_ZIP
    {

        /// <summary>
        /// 将Dictionary对象的KeyEntry压缩为Zip文件：
        /// 一组文件或文件夹创建一个zip
        /// </summary>
        /// <param name="dPathIsFolder">Key为文件或者文件夹的全路径,Value表示是否为文件夹</param>
        /// <param name="sZipPath">需要存储的压缩包路径</param>
        /// <returns></returns>
        public static string Zip(Dictionary<string, bool> dPathIsFolder, string sZipPath, string sPsw = "")
        {
            // Count is read outside the try block, so a null dictionary throws instead of
            // returning a message.
            if (dPathIsFolder.Count > 0)
            {
                try
                {
                    // Encoding.Default uses the system code page for entry names, so non-ASCII
                    // names read back correctly only on systems with a matching code page.
                    using (ZipFile zf = new ZipFile(Encoding.Default))
                    {
                        // The password is set before any entries are added so that the entries
                        // added afterward are encrypted with it.
                        if (!string.IsNullOrEmpty(sPsw))
                        {
                            zf.Password = sPsw;
                        }

                        //遍历 dPathIsFolder，将KeyEntry一次加入ZIP包
                        foreach (var item in dPathIsFolder)
                        {
                            //KeyEntry文件夹，加入文件夹
                            if (item.Value == true)
                            {
                                // The folder's contents go under a directory named after its last
                                // path segment, so C:\data\logs becomes logs/ in the archive; a
                                // path ending in a separator yields an empty name and puts the
                                // contents at the archive root.
                                zf.AddDirectory(item.Key, Path.GetFileName(item.Key));
                            }
                                //KeyEntry文件，加入文件
                            else
                            {
                                // An empty archive directory places the file at the root and drops
                                // its source folders.
                                zf.AddFile(item.Key, "");
                            }
                        }

                        // GetDirectoryName returns null or empty for a bare file name, which means
                        // the current directory, so no folder needs to be created in that case.
                        string sZipFolder = Path.GetDirectoryName(sZipPath);
                        if (!string.IsNullOrEmpty(sZipFolder) && !Directory.Exists(sZipFolder)) Directory.CreateDirectory(sZipFolder);
                        zf.Save(sZipPath);
                    }

                    return "";
                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing source path or an unwritable target, becomes
                    // the returned message instead of an exception.
                    return ex.Message;
                }
            }
            else
            {
                return "没有文件或文件夹";
            }
        }


        /// <summary>
        /// 将zip解压到指定位置
        /// </summary>
        /// <param name="sZipPath">ZIP文件路径</param>
        /// <param name="sToFolder">要解压到的文件夹路径</param>
        /// <param name="sPsw">密码</param>
        /// <param name="bUseZipName">是否将ZIP的名称作为解压到的文件夹名称</param>
        /// <returns></returns>
        public static string UnZip(string sZipPath, string sToFolder, string sPsw = "", bool bUseZipName = false)
        {
            try
            {
                string sSaveFolder = sToFolder;
                if (bUseZipName)
                {
                    // For example, a target of D:\out with an archive at E:\a\data.zip extracts
                    // into D:\out\data.
                    sSaveFolder = sToFolder + "\\" + Path.GetFileNameWithoutExtension(sZipPath);
                }

                if (!Directory.Exists(sSaveFolder)) Directory.CreateDirectory(sSaveFolder);
                using (ZipFile zip = new ZipFile(sZipPath, Encoding.Default))
                {
                    if (!string.IsNullOrEmpty(sPsw))
                        zip.Password = sPsw;
                    // Existing files with the same relative path are replaced without prompting.
                    zip.ExtractAll(sSaveFolder, ExtractExistingFileAction.OverwriteSilently);
                }

                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        //新增方法加入文件夹到压缩包
        /// <summary>
        /// 将Dictionary对象的KeyEntry压缩为Zip文件：
        /// 一组文件或文件夹创建一个zip
        /// </summary>
        /// <param name="lscList">
        /// 节点元素。nodeP为文件或者文件夹的全路径,nodeV表示是否为文件夹,不是文件夹则为在Zip中的存储方式
        /// </param>
        /// <param name="sZipPath">需要存储的压缩包路径</param>
        /// <returns></returns>
        public static string Zip(List<CList> lscList, string sZipPath, string sPsw = "")
        {
            if (lscList.Count > 0)
            {
                try
                {
                    using (ZipFile zf = new ZipFile(Encoding.Default))
                    {
                        if (!string.IsNullOrEmpty(sPsw))
                        {
                            zf.Password = sPsw;
                        }

                        //遍历 lscList，将KeyEntry一次加入ZIP包
                        foreach (CList clist in lscList)
                        {
                            //KeyEntry文件夹，加入文件夹
                            if (clist.bIsFolder == true)
                            {
                                // sFolders is the directory inside the archive that receives this
                                // folder's contents.
                                zf.AddDirectory(clist.sPath, clist.sFolders);
                            }
                            //KeyEntry文件，加入文件
                            else
                            {
                                // sFolders is the archive directory for the file, and an empty
                                // value places it at the root.
                                zf.AddFile(clist.sPath, clist.sFolders);
                            }
                        }

                        string sZipFolder = Path.GetDirectoryName(sZipPath);
                        if (!string.IsNullOrEmpty(sZipFolder) && !Directory.Exists(sZipFolder)) Directory.CreateDirectory(sZipFolder);
                        zf.Save(sZipPath);
                    }

                    return "";
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            else
            {
                return "没有文件或文件夹";
            }
        }


    }
}
