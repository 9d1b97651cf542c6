/*
 * Builds, queries and saves a small XML document through a movable cursor, curNode. addElement
 * appends a child under the cursor and steps into it, endElement steps back out to the parent, and
 * addElementwithChildText adds a text-only child without moving, so each addElement needs a
 * matching endElement. findElement moves the cursor to the first match anywhere in the document.
 * The save, append and load methods move the document to and from disk through a FileStream kept
 * in a field, which Dispose closes.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;

namespace SyreMex
{
    public class XMLSettings : IDisposable
    {
        private FileStream XMLFileStream;
        private XmlDocument doc;
        /// <summary>
        /// The cursor starts on the document node itself, so the first addElement creates the root
        /// element.
        /// </summary>
        private XmlNode root, curNode;
        public XMLSettings()
        {
            doc = new XmlDocument();
            XmlNode node = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(node);
            root = curNode = doc;
        }
        public void addElement(string element)
        {
            XmlNode node = doc.CreateElement(element);
            curNode.AppendChild(node);
            curNode = node;
        }
        public void addElement(string element, string attribute, string attr_value)
        {
            XmlNode node = doc.CreateElement(element);

            XmlAttribute attr = doc.CreateAttribute(attribute);
            attr.Value = attr_value;
            node.Attributes.Append(attr);

            curNode.AppendChild(node);
            curNode = node;
        }
        public void addElementwithChildText(string element, string text)
        {
            XmlNode node = doc.CreateElement(element);
            node.AppendChild(doc.CreateTextNode(text));
            curNode.AppendChild(node);
        }
        /// <summary>
        /// Calling this while the cursor is on the document node sets it to null, and any later add
        /// call then throws.
        /// </summary>
        public void endElement()
        {
            curNode = curNode.ParentNode;
        }
        /// <summary>
        /// The search is case-sensitive and walks the whole document in document order, not only
        /// the subtree under the cursor. On a match the cursor moves there, so later add calls
        /// append inside the found element.
        /// </summary>
        public bool findElement(string element)
        {
            XmlNodeList nodes = doc.GetElementsByTagName(element);
            if (nodes.Count > 0)
            {
                curNode = nodes[0];
                return true;
            }
            return false;
        }
        /// <summary>
        /// An empty string comes back both when the element is missing and when it lacks the
        /// attribute, so the two cases look the same. A found element still moves the cursor.
        /// </summary>
        public string findElementGetAttribute(string element, string attribute)
        {
            if (findElement(element))
            {
                XmlNode attr = curNode.Attributes.GetNamedItem(attribute);
                if (attr == null)
                    return string.Empty;
                else
                    return attr.Value;
            }
            return string.Empty;
        }
        public string findElementGetChildText(string element)
        {
            if (findElement(element))
            {
                // InnerText joins the text of every descendant, so an element with nested children
                // returns all of their text run together.
                return curNode.InnerText;
            }
            return string.Empty;
        }
        public string RootNode
        {
            get
            {
                // root is the XmlDocument itself, so this returns the document node's name,
                // "#document", not the name of the top element.
                return root.Name;
            }
        }
        public bool saveToFile(string path)
        {
            try
            {
                XMLFileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                doc.Save(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each call writes the whole document, XML declaration included, after the bytes already
        /// in the file.
        /// </summary>
        public bool appendToFile(string path)
        {
            try
            {
                XMLFileStream = new FileStream(path, FileMode.Append, FileAccess.Write);
                doc.Save(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool loadFromFile(string path)
        {
            try
            {
                XMLFileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                // Clearing the resolver stops external DTDs and entities from being fetched while
                // loading.
                doc.XmlResolver = null;
                // Load replaces all content, so the cursor may still point at a node from before
                // the load; call findElement to place it inside the loaded content.
                doc.Load(XMLFileStream);
                XMLFileStream.Close();
                XMLFileStream.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// If saving or loading threw, the stream stays open in the field until this runs. After a
        /// success it is already closed, and closing it again has no effect.
        /// </summary>
        public void Dispose()
        {
            if (XMLFileStream != null)
            {
                XMLFileStream.Close();
                XMLFileStream.Dispose();
            }
        }
    }
}
