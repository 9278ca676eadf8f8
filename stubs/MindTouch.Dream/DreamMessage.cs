// Stand-in for the MindTouch Dream library: the body and content type of a request or an answer.
using System.IO;
using System.Net;
using System.Text;

namespace MindTouch.Dream {
    public class DreamMessage {
        private string theContentType;
        private byte[] theBody;

        private DreamMessage(string aContentType, byte[] aBody) {
            theContentType = aContentType;
            theBody = aBody;
        }

        internal DreamMessage(HttpWebResponse aResponse) {
            theContentType = aResponse.ContentType;
            MemoryStream lBody = new MemoryStream();
            aResponse.GetResponseStream().CopyTo(lBody);
            theBody = lBody.ToArray();
        }

        public static DreamMessage Ok(XDoc aDocument) {
            return Ok(MimeType.XML, aDocument);
        }

        public static DreamMessage Ok(MimeType aType, XDoc aDocument) {
            return Ok(aType, aDocument.ToString());
        }

        public static DreamMessage Ok(MimeType aType, string aText) {
            return new DreamMessage(aType.ToString(), Encoding.UTF8.GetBytes(aText));
        }

        public static DreamMessage Ok(MimeType aType, long aLength, Stream aStream) {
            return new DreamMessage(aType.ToString(), new BinaryReader(aStream).ReadBytes((int)aLength));
        }

        internal string ContentType {
            get {
                return theContentType;
            }
        }

        internal byte[] Body {
            get {
                return theBody;
            }
        }

        public XDoc AsDocument() {
            return XDoc.Parse(AsText());
        }

        /// <summary>
        /// This always decodes as UTF-8, whatever charset the content type names; Dream's message
        /// uses the charset of its content type.
        /// </summary>
        public string AsText() {
            return Encoding.UTF8.GetString(theBody);
        }
    }
}
