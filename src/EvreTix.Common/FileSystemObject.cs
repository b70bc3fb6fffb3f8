/*
 * Small helpers over System.IO: testing for and deleting a file, loading an XML file into a
 * DataSet named tableName, and creating a directory on demand.
 */
using System.Data;
using System.IO;
using System.Web;

namespace EvreTix.Common
{
    public enum FsoMethod
    {
        File
    }

    public static class FileSystemObject
    {
        public static bool IsExist(string path, FsoMethod method)
        {
            return File.Exists(path);
        }

        public static void Delete(string path, FsoMethod method)
        {
            File.Delete(path);
        }

        /// <summary>
        /// 读取XML文件中的表
        /// </summary>
        public static DataSet ReadXML(string path, string tableName)
        {
            DataSet ds = new DataSet(tableName);
            // With no schema set, ReadXml infers the tables from the file's content.
            ds.ReadXml(path);
            return ds;
        }

        /// <summary>
        /// 目录不存在时创建
        /// </summary>
        public static bool IsExistCategoryDirAndCreate(string path, HttpContext context)
        {
            // Returns true only if the directory already existed; false means it was just created,
            // not that creation failed.
            if (Directory.Exists(path))
            {
                return true;
            }
            Directory.CreateDirectory(path);
            return false;
        }
    }
}
