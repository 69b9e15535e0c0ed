/*
 * Keeps string and byte-array settings in an XML file named after the given name plus ".CUSDECI".
 * Open loads that file into an XmlDocument, or creates and saves one with an empty CONFIG root.
 * The other accessors work only on that in-memory document, so Open must run first. SetProperty
 * and RemoveProperty change the document and mark it changed, and Close writes it to disk; the
 * finalizer calls Close as well. Each setting is a Config element with a Key attribute and Value
 * and Type child elements, found by an XPath on the key.
 */
using System;
using System.Xml;
using System.IO;

namespace com.obvolor.cusdeci.common.config
{
    /// <summary>
    /// CConfig使用文件存储参数。
    /// 注意：
    /// 1、strName用于设置配置文件名。
    /// 2、值均为字符串。
    /// </summary>
    public class CConfig
    {
        /// <summary>
        /// Trimmed name from the constructor; it is only used to build the file path.
        /// </summary>
        private string m_strName;
        /// <summary>
        /// Full path including the extension, read by Open and Close.
        /// </summary>
        private string m_strFilePath;
        /// <summary>
        /// 存储数据文件
        /// </summary>
        private XmlDocument m_clsXD = null;
        /// <summary>
        /// Set by the setters and by RemoveProperty, and cleared after a successful save; Close
        /// writes only when it is true.
        /// </summary>
        private bool m_bHaveChanged = false;
        /// <summary>
        /// Directory part of the file path, or "" when the path has no backslash.
        /// </summary>
        private string m_strPurePath = "";

        /// <summary>
        /// Appends ".CUSDECI" to the trimmed name. Everything before the last backslash becomes the
        /// directory that Open creates and Delete searches. A name with no backslash leaves that
        /// directory "", and the file is kept in the current directory.
        /// </summary>
        public CConfig(string strName)
        {
            // A null name throws NullReferenceException here.
            m_strName = strName.Trim();
            m_strFilePath = m_strName + ".CUSDECI";
            int index = m_strFilePath.LastIndexOf("\\");    //获取到配置类文件存放 CONFIG 文件的目录
            if (index != -1)
            {
                // Example: name "cfg\\sys" gives file "cfg\\sys.CUSDECI" and directory "cfg".
                m_strPurePath = m_strFilePath.Substring(0, index);
            }
        }
        /// <summary>
        /// 设置文件存储路径
        /// </summary>
        public string FilePathName
        {
            // Unlike the constructor, the value is not trimmed, and m_strName keeps the old name.
            set
            {
                // The directory that Open creates and Delete searches follows the new path.
                m_strFilePath = value + ".CUSDECI";
                int index = m_strFilePath.LastIndexOf("\\");
                m_strPurePath = index != -1 ? m_strFilePath.Substring(0, index) : "";
            }
        }

        /// <summary>
        /// 销毁对象
        /// </summary>
        ~CConfig()
        {
            // If Close was not called first, unsaved changes are written when the object is
            // finalized. A failed save is dropped here, since an exception on the finalizer
            // thread would end the process.
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打开Config文件：
        /// 如果文件不存在，创建之；
        /// 如果文件存在，打开之。
        /// </summary>
        public void Open()
        {
            // Exceptions from file, directory or XML handling pass to the caller, and no document
            // is kept when loading fails.
            try
            {
                if (!File.Exists(m_strFilePath))
                {
                    // 将文件存储的路径提取出来
                    if (m_strPurePath != "" && !Directory.Exists(m_strPurePath))
                    {
                        // Runs only for a non-empty directory that does not exist yet.
                        Directory.CreateDirectory(m_strPurePath);
                    }
                    m_clsXD = new XmlDocument();
                    // The setters append entries under this CONFIG root element.
                    m_clsXD.LoadXml("<CONFIG></CONFIG>");
                    // The file exists on disk right after Open, even before any setting is stored.
                    m_clsXD.Save(m_strFilePath);
                }
                else
                {
                    m_clsXD = new XmlDocument();
                    // With no resolver, external DTD or entity references in the file are not
                    // fetched while loading.
                    m_clsXD.XmlResolver = null;
                    m_clsXD.Load(m_strFilePath);
                }
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" makes the stack trace start at this line.
                throw e;
            }
        }

        /// <summary>
        /// 删除制定名称的配置文件
        /// </summary>
        /// <param name="strName"></param>
        internal void Delete(string strName)
        {
            // strName is a bare name without the extension, looked up in the directory of this
            // object's own file.
            string file = strName + ".CUSDECI";
            // A file that does not exist is ignored.
            if (File.Exists(m_strPurePath + "\\" + file))
            {
                File.Delete(m_strPurePath + "\\" + file);
            }
        }

        /// <summary>
        /// 关闭Config文件：
        /// 确认文件修改后将其写入文件。
        /// 网络错误的情况下关闭配置文件仅是使其不能再被读写。
        /// </summary>
        public void Close()
        {
            try
            {
                // Nothing is written when nothing changed, so Close on an object that was never
                // opened and never changed does not throw.
                if (m_bHaveChanged)
                {
                    if (m_clsXD == null)
                    {
                        throw new Exception("文件未打开异常");
                    }

                    m_clsXD.Save(m_strFilePath);
                    // Cleared so that a second Close, or the finalizer, does not write the file
                    // again.
                    m_bHaveChanged = false;
                }
            }
            catch(Exception e)
            {
                throw e;                
            }
        }

        /// <summary>
        /// 读取配置项配置：
        /// 返回指定的配置
        /// 如果含有非法配置信息项则将其删掉
        /// </summary>
        public string GetProperty(string strName)
        {
            // Every failure here returns "" instead of throwing: no open file, a missing key, a
            // missing Value element, or a Value with no text.
            try
            {
                if (m_clsXD == null)
                {   
                    throw new Exception("文件未打开异常");
                }

                string strXPath = "//Config[@Key='" + strName + "']";
                XmlNode docNode = m_clsXD.SelectSingleNode(strXPath);
                if (docNode == null)
                {
                    throw new Exception("不存在的信息项");
                }

                // A Value element with no text has no FirstChild, which sends control to the catch
                // below.
                return  docNode["Value"].FirstChild.Value;
            }
            catch
            {
                // An entry that exists but cannot be read is deleted. That marks the document
                // changed, so Close saves the removal. With no open file, HaveProPerty returns
                // false and nothing is removed.
                if (HaveProPerty(strName))
                {
                    RemoveProperty(strName);
                }

                return "";
            }
        }

        /// <summary>
        /// 判断配置项配置：
        /// 返回指定的配置
        /// </summary>
        public bool HaveProPerty(string strName)
        {
            // Returns false rather than throwing when no file is open.
            try
            {
                if (m_clsXD == null)
                {
                    throw new Exception("文件未打开异常");
                }

                string strXPath = "//Config[@Key='" + strName + "']";
                XmlNode docNode = m_clsXD.SelectSingleNode(strXPath);
                if (docNode == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取配置项配置：
        /// 返回指定的配置
        /// </summary>
        public void GetProperty(string strName, out byte[] arrBytValue)
        {
            // The stored text is decimal bytes, each followed by a single quote, as written by
            // SetProperty(string, byte[]).
            try
            {
                if (m_clsXD == null)
                {
                    throw new Exception("文件未打开异常");
                }

                string strXPath = "//Config[@Key='" + strName + "']";
                XmlNode docNode = m_clsXD.SelectSingleNode(strXPath);
                if (docNode == null)
                {
                    throw new Exception("不存在的信息项");
                }

                string strValue = docNode["Value"].FirstChild.Value;
                char[] infoseparator = {'\''};
                string[] arrstr = strValue.Split(infoseparator);
                // Example: "1'200'" splits into "1", "200" and "", so the array gets two bytes,
                // and the empty part after the last quote is dropped.
                byte[] arrByte = new byte[arrstr.Length - 1];
                for(int i = 0; i < arrstr.Length - 1; i++)
                {
                    arrByte[i] = byte.Parse(arrstr[i]);
                }
                arrBytValue = arrByte;
            }
            catch
            {
                // Any failure, including a missing key or a part that is not a number from 0 to
                // 255, becomes Exception("Error"). The entry is kept.
                throw new Exception("Error");
            }
        }
        
        /// <summary>
        /// 设置配置项配置：
        /// 将strName配置项设置为strValue(注意：所有配置项值均为字符串)。
        /// </summary>
        public void SetProperty(string strName, string strValue)
        {
            try
            {
                if (m_clsXD == null)
                {
                    throw new Exception("文件未打开异常");
                }

                string strXPath = "//Config[@Key='" + strName + "']";
                XmlNode docNode = m_clsXD.SelectSingleNode(strXPath);
                if (docNode == null)
                {
                    // Builds <Config Key="..."><Value>text</Value><Type>string</Type></Config> and
                    // appends it under the CONFIG root.
                    XmlElement clsNewNode = m_clsXD.CreateElement("Config");
                    XmlElement clsNewValue = m_clsXD.CreateElement("Value");
                    XmlElement clsNewType = m_clsXD.CreateElement("Type");

                    // The Key attribute is attached empty first and then given its value by
                    // SetAttribute.
                    XmlAttribute attiTemp = m_clsXD.CreateAttribute("Key");
                    clsNewNode.SetAttributeNode(attiTemp);
                    clsNewNode.SetAttribute("Key", strName);

                    clsNewValue.AppendChild(m_clsXD.CreateTextNode(strValue));
                    clsNewType.AppendChild(m_clsXD.CreateTextNode("string"));

                    clsNewNode.AppendChild(clsNewValue);
                    clsNewNode.AppendChild(clsNewType);
                    m_clsXD.DocumentElement.AppendChild(clsNewNode);
                }
                else
                {
                    // InnerText replaces any existing content of Value.
                    docNode["Value"].InnerText = strValue;
                    // An existing Type element with no text makes this throw, and the catch then
                    // removes the whole entry.
                    docNode["Type"].FirstChild.Value = "string";
                }
                // Only the in-memory document changes; the file is written on Close.
                m_bHaveChanged = true;
            }
            catch (Exception)
            {
                // On failure an existing entry is removed and the exception is passed on, so a
                // value that was not stored (for example with no open file) is not taken as set.
                if (HaveProPerty(strName))
                {
                    RemoveProperty(strName);
                }
                throw;
            }
        }

        /// <summary>
        /// 设置配置项配置：
        /// 将strName配置项设置为strValue(注意：所有配置项值均为字符串)。
        /// </summary>
        public void SetProperty(string strName, byte[] arrBytValue)
        {
             // Example: bytes {1, 200} become "1'200'", and an empty array becomes "".
             string strValue = "";
            for (int i = 0; i < arrBytValue.Length; i++)
            {
                strValue += arrBytValue[i].ToString() + '\'';
            }
            try
            {
                if (m_clsXD == null)
                {
                    throw new Exception("文件未打开异常");
                }

                string strXPath = "//Config[@Key='" + strName + "']";
                XmlNode docNode = m_clsXD.SelectSingleNode(strXPath);
                if (docNode == null)
                {
                    XmlElement clsNewNode = m_clsXD.CreateElement("Config");
                    XmlElement clsNewValue = m_clsXD.CreateElement("Value");
                    XmlElement clsNewType = m_clsXD.CreateElement("Type");

                    XmlAttribute attiTemp = m_clsXD.CreateAttribute("Key");
                    clsNewNode.SetAttributeNode(attiTemp);
                    clsNewNode.SetAttribute("Key", strName);

                    clsNewValue.AppendChild(m_clsXD.CreateTextNode(strValue));
                    clsNewType.AppendChild(m_clsXD.CreateTextNode("byte[]"));

                    clsNewNode.AppendChild(clsNewValue);
                    clsNewNode.AppendChild(clsNewType);
                    m_clsXD.DocumentElement.AppendChild(clsNewNode);
                }
                else
                {
                    docNode["Value"].InnerText = strValue;
                    docNode["Type"].FirstChild.Value = "byte[]";
                }
                m_bHaveChanged = true;
            }
            catch
            {
                // Any failure becomes Exception("Error"). Unlike the string overload, an existing
                // entry is kept.
                throw new Exception("Error");
            }
        }

        /// <summary>
        /// 删除配置项配置：
        /// 删除strName配置项。
        /// </summary>
        public void RemoveProperty(string strName)
        {
            // Throws when no file is open, unlike HaveProPerty.
            if (m_clsXD == null)
            {
                throw new Exception("文件未打开异常");
            }

            string strXPath = "//Config[@Key='" + strName + "']";
            XmlNode docNode = m_clsXD.SelectSingleNode(strXPath);
            // A key that is not found is ignored and does not mark the document changed.
            if (docNode != null)
            {
                //删除
                docNode.ParentNode.RemoveChild(docNode);
                m_bHaveChanged = true;
            }
        }

    }
}
