/*
 * Saves objects as XML files and loads them back with XmlSerializer. Exceptions from loading reach
 * the caller, while those from saving are logged.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace eCTDViewer4.DBCommon
{
    class XmlSerialize
    {
        /// <summary>
        /// 从文件读取数据
        /// </summary>
        /// <param name="pFile">文件路径</param>
        /// <param name="pType">对象类型</param>
        /// <returns>读取的数据</returns>
        public static Object ReadDataFromFile(String pFile, Type pType)
        {
            Object obj = null;
            using (FileStream fs = new FileStream(pFile, System.IO.FileMode.Open))
            {
                XmlSerializer xmlSer = new XmlSerializer(pType);
                XmlTextReader xmlRead = new XmlTextReader(fs);
                xmlRead.XmlResolver = null;
                if (xmlSer.CanDeserialize(xmlRead))
                {
                    obj = xmlSer.Deserialize(xmlRead);
                }
            }
            return obj;
        }

        /// <summary>
        /// 写数据到文件
        /// </summary>
        /// <param name="pFile">文件路径</param>
        /// <param name="pObject">写入的对象</param>
        public static void WriteDataToFile(String pFile, Object pObject)
        {
            try
            {
                CommonApi.CreateDirectoryNotExistByFile(pFile);

                XmlSerializer xmlSer = new XmlSerializer(pObject.GetType());
                using (System.IO.StreamWriter sw = new StreamWriter(pFile, (false), System.Text.Encoding.GetEncoding("GB2312")))
                {
                    xmlSer.Serialize(sw, pObject);
                }
            }
            catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "write date to File error [" + pFile + "]", ex.ToString());
            }
        }
    }
}
