/*
 * Static helpers that check, create and delete files and directories in isolated storage. Each
 * method opens the application's store and disposes it within its own call, so no store handle is
 * held between calls. Remove clears the downloaded data directory named by DBHelper.DataDirectory.
 */
using System.IO.IsolatedStorage;

namespace ConstellationWP71
{
    /// <summary>
    /// 独立存储中文件和目录的工具类
    /// </summary>
    public class PathHelper
    {
        /// <summary>
        /// 文件是否存在
        /// </summary>
        public static bool CheckFile(string path)
        {
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            {
                return file.FileExists(path);
            }
        }

        /// <summary>
        /// 目录是否存在
        /// </summary>
        public static bool CheckDirectory(string path)
        {
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            {
                return file.DirectoryExists(path);
            }
        }

        /// <summary>
        /// 创建目录；ignoreExist 为 true 时，已存在的目录及其文件保持不变
        /// </summary>
        public static void CreateDirectory(string path, bool ignoreExist)
        {
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // With ignoreExist true and the directory present, the condition is false and
                // nothing is called. In every other case CreateDirectory is called.
                if (!(ignoreExist && file.DirectoryExists(path)))
                {
                    file.CreateDirectory(path);
                }
            }
        }

        public static void DeleteFile(string path)
        {
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            {
                file.DeleteFile(path);
            }
        }

        public static void DeleteDirectory(string path)
        {
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            {
                file.DeleteDirectory(path);
            }
        }

        /// <summary>
        /// 删除下载的数据（数据目录及其中的文件），程序恢复使用安装时的数据
        /// </summary>
        public static void Remove()
        {
            using (IsolatedStorageFile file = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (file.DirectoryExists(DBHelper.DataDirectory))
                {
                    // The files are deleted before the directory because the store only deletes an
                    // empty directory. GetFileNames returns bare names of files directly inside
                    // the directory.
                    foreach (string name in file.GetFileNames(DBHelper.DataDirectory + "/*"))
                    {
                        // The directory is prefixed back onto each bare name. For example,
                        // Config.xml becomes DBHelper.DataDirectory + "/Config.xml".
                        file.DeleteFile(DBHelper.DataDirectory + "/" + name);
                    }
                    file.DeleteDirectory(DBHelper.DataDirectory);
                }
            }
        }
    }
}
