using System;
using System.Data;
using System.IO;
using System.Web;

namespace EvreTix.Common
{
    public enum FsoMethod
    {
        Folder,
        File
    }

    public static class FileSystemObject
    {
        public static bool IsExist(string path, FsoMethod method)
        {
            return method == FsoMethod.File ? File.Exists(path) : Directory.Exists(path);
        }

        public static void Delete(string path, FsoMethod method)
        {
            if (method == FsoMethod.File)
            {
                File.Delete(path);
            }
            else
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// 读取XML文件中的表
        /// </summary>
        public static DataSet ReadXML(string path, string tableName)
        {
            DataSet ds = new DataSet(tableName);
            ds.ReadXml(path);
            return ds;
        }

        /// <summary>
        /// 目录不存在时创建
        /// </summary>
        public static bool IsExistCategoryDirAndCreate(string path, HttpContext context)
        {
            if (Directory.Exists(path))
            {
                return true;
            }
            Directory.CreateDirectory(path);
            return false;
        }
    }
}
