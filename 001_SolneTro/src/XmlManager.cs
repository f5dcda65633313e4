/*
 * Wraps one XmlDocument for writing and reading small flat files. Writing is ordered:
 * CreateXmlDecl, CreateRootNode, then CreateText per element, optionally followed by
 * CreateAttribute for that element, and finally SaveXml. Reading starts with LoadXml, which sets
 * the root that the Read methods query by XPath. Clear resets everything so one instance can be
 * reused.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Specialized;

namespace SolneTro
{
	internal class XmlManager
	{
		private XmlDocument         m_XmlDocument    = new XmlDocument();

        private const string        strXmlVersion    = "1.0";
        private const string        strXmlEncode     = "UTF-8";
        private const string        strXmlStandalone = "yes";

        private XmlDeclaration      m_XmlDeclaration;
        private XmlNode             m_XmlRootNode;
        private XmlNode             m_XmlNode;
        private XmlNodeList         m_XmlNodeList;
        private XmlAttribute        m_XmlAttribute;

        public XmlManager()
        {
            // With no resolver, Load does not fetch external DTDs or entities.
            m_XmlDocument.XmlResolver = null;
        }

        public void CreateXmlDecl()
        {
            m_XmlDeclaration = m_XmlDocument.CreateXmlDeclaration(strXmlVersion, strXmlEncode, strXmlStandalone);
            // Must come before CreateRootNode; XmlDocument refuses a declaration after the root
            // element.
            m_XmlDocument.AppendChild(m_XmlDeclaration);
        }

        public void CreateRootNode(string strRootNode)
        {
            m_XmlRootNode = m_XmlDocument.CreateElement(strRootNode);
            m_XmlDocument.AppendChild(m_XmlRootNode);
        }

        public void CreateText(string strElement, string strInnerText)
        {
            // Remembered so the next CreateAttribute targets this element; without a root it stays
            // detached and is never saved.
            m_XmlNode = m_XmlDocument.CreateElement(strElement);
            m_XmlNode.InnerText = strInnerText;
            if (m_XmlRootNode != null)
            {
                m_XmlRootNode.AppendChild(m_XmlNode);
            }
        }

        public void CreateAttribute(string strAttr, string strAttrValue)
        {
            m_XmlAttribute = m_XmlDocument.CreateAttribute(strAttr);
            m_XmlAttribute.Value = strAttrValue;
            if (m_XmlNode != null)
            {
                m_XmlNode.Attributes.Append(m_XmlAttribute);
            }
        }

        public Boolean SaveXml(string strFilePath)
        {
            Boolean retVal = true;

            try
            {
                // FileMode.Create truncates an existing file; any failure is reported only as
                // false.
                using (FileStream fs = new FileStream(strFilePath, FileMode.Create, System.IO.FileAccess.Write))
                {
                    m_XmlDocument.Save(fs);
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        public void LoadXml(string strFilePath)
        {
            m_XmlDocument.Load(strFilePath);
            // Load throws on a missing file or malformed XML; nothing here catches it.
            m_XmlRootNode = m_XmlDocument.DocumentElement;
        }

        public void LoadXml(Stream st)
        {
            m_XmlDocument.Load(st);
            m_XmlRootNode = m_XmlDocument.DocumentElement;
        }

        public string ReadXml(string strNode)
        {
			// Needs a root from LoadXml or CreateRootNode; a missing node yields "", the same as
			// an empty element.
			m_XmlNode = m_XmlRootNode.SelectSingleNode(strNode);

			if(m_XmlNode == null)
				return "";

			return m_XmlNode.InnerText;
        }

		public StringCollection ReadPrinterXml(string strNode)
		{
			StringCollection strCollection = new StringCollection();
			m_XmlNodeList = m_XmlRootNode.SelectNodes(strNode);

			foreach (XmlNode node in m_XmlNodeList)
			{
				m_XmlNode = node;
				strCollection.Add(m_XmlNode.InnerText);
			}

			return strCollection;
		}

        /// <summary>
        /// For &lt;Printer paper="A4"&gt;Laser&lt;/Printer&gt;, ReadAttribute("Printer", "paper",
        /// "Laser") returns "A4"; nodes with matching text but no such attribute are passed over.
        /// </summary>
        public string ReadAttribute(string strNode, string strAttribute, string strInnerText)
        {
            m_XmlNodeList = m_XmlRootNode.SelectNodes(strNode);

            foreach (XmlNode node in m_XmlNodeList)
            {
                m_XmlNode = node;
                if (m_XmlNode.InnerText == strInnerText)
                {
					foreach(XmlAttribute attr in m_XmlNode.Attributes)
					{
						if(attr.Name == strAttribute)
						{
							return attr.InnerText;
						}
					}
                }
            }

            return "";
        }

        public void Clear()
        {
            // Removes the declaration and root too, so building restarts with CreateXmlDecl.
            m_XmlDocument.RemoveAll();
            m_XmlDeclaration = null;
            m_XmlRootNode = null;
            m_XmlNode = null;
            m_XmlAttribute = null;
        }
	}
}
