// Stand-in for the MindTouch library's XDoc: builds an XML document, or selects in one by XPath.
using System.Xml;

namespace MindTouch {
    public class XDoc {
        private XmlNode theNode;
        private XmlElement theCurrent;

        public XDoc(string aRootName) {
            XmlDocument lDocument = new XmlDocument();
            theNode = theCurrent = (XmlElement)lDocument.AppendChild(lDocument.CreateElement(aRootName));
        }

        private XDoc(XmlNode aNode) {
            theNode = aNode;
            theCurrent = aNode as XmlElement;
        }

        internal static XDoc Parse(string aXml) {
            XmlDocument lDocument = new XmlDocument();
            lDocument.LoadXml(aXml);
            return new XDoc(lDocument.DocumentElement);
        }

        public XDoc Value(string aText) {
            theCurrent.AppendChild(theCurrent.OwnerDocument.CreateTextNode(aText));
            return this;
        }

        public XDoc Start(string aName) {
            theCurrent = (XmlElement)theCurrent.AppendChild(theCurrent.OwnerDocument.CreateElement(aName));
            return this;
        }

        public XDoc Attr(string aName, string aValue) {
            theCurrent.SetAttribute(aName, aValue);
            return this;
        }

        public XDoc End() {
            theCurrent = (XmlElement)theCurrent.ParentNode;
            return this;
        }

        /// <summary>
        /// Selects relative to this node, the root element of a document; a path from "/" selects in the whole document.
        /// </summary>
        public XDoc this[string aXPath] {
            get {
                return new XDoc(theNode.SelectSingleNode(aXPath));
            }
        }

        public string Contents {
            get {
                return theNode.InnerText;
            }
        }

        public override string ToString() {
            return theNode.OuterXml;
        }
    }
}
