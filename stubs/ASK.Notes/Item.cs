// Stand-in for the Notes library ASK.Notes: an item element of a note in the database file.
using System;
using System.Net;
using System.Xml;

namespace ASK.Notes {
    public class Item {
        private Note theNote;
        private XmlElement theElement;

        internal Item(Note aNote, XmlElement aElement) {
            theNote = aNote;
            theElement = aElement;
        }

        public ItemType Type {
            get {
                return (ItemType)Enum.Parse(typeof(ItemType), theElement.GetAttribute("type"), true);
            }
        }

        public string GetText() {
            return Type == ItemType.TextList ? string.Join(";", GetTextEntries()) : theElement.InnerText;
        }

        public string[] GetTextEntries() {
            if (Type != ItemType.TextList) return new string[] { GetText() };
            XmlNodeList lEntries = theElement.SelectNodes("text");
            string[] lTexts = new string[lEntries.Count];
            for (int i = 0; i < lEntries.Count; i++) {
                lTexts[i] = lEntries[i].InnerText;
            }
            return lTexts;
        }

        /// <summary>
        /// Rich text is given as its HTML, each attachment and note link becoming a link to what the
        /// callback returns for it; any other item gives its text, HTML-encoded.
        /// </summary>
        public string GetHtml(ReferenceCallback aCallback, object aParameter) {
            if (Type != ItemType.RichText) return WebUtility.HtmlEncode(GetText());
            XmlElement lHtml = (XmlElement)theElement.CloneNode(true);
            XmlNodeList lReferences = lHtml.SelectNodes(".//attachment | .//notelink");
            for (int i = 0; i < lReferences.Count; i++) {
                XmlElement lReference = (XmlElement)lReferences[i];
                XmlElement lLink = lHtml.OwnerDocument.CreateElement("a");
                EventArgs lArgs;
                if (lReference.Name == "attachment") {
                    string lName = lReference.GetAttribute("name");
                    lLink.InnerText = lName;
                    lArgs = new FileReferenceCallbackEventArgs(lName, GetFile(lName), aParameter);
                } else {
                    lLink.InnerXml = lReference.InnerXml;
                    lArgs = new NoteReferenceCallbackEventArgs(theNote.Database.GetNote(lReference.GetAttribute("ref")), aParameter);
                }
                lLink.SetAttribute("href", aCallback(lArgs));
                lReference.ParentNode.ReplaceChild(lLink, lReference);
            }
            return lHtml.InnerXml;
        }

        private byte[] GetFile(string aName) {
            foreach (XmlElement lFile in theNote.Element.SelectNodes("file")) {
                if (lFile.GetAttribute("name") == aName) return Convert.FromBase64String(lFile.InnerText);
            }
            return new byte[0];
        }
    }
}
