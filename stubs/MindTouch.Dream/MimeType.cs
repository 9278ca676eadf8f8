// Stand-in for the MindTouch Dream library: the content types the converter sends.
namespace MindTouch.Dream {
    public class MimeType {
        public static readonly MimeType TEXT = new MimeType("text/plain; charset=utf-8");
        public static readonly MimeType XML = new MimeType("application/xml; charset=utf-8");
        public static readonly MimeType BINARY = new MimeType("application/octet-stream");
        public static readonly MimeType GIF = new MimeType("image/gif");
        public static readonly MimeType JPEG = new MimeType("image/jpeg");
        public static readonly MimeType BMP = new MimeType("image/bmp");
        public static readonly MimeType PNG = new MimeType("image/png");

        private string theContentType;

        /// <summary>
        /// Private, so only these seven exist; Dream's MimeType parses any content type string too.
        /// </summary>
        private MimeType(string aContentType) {
            theContentType = aContentType;
        }

        public override string ToString() {
            return theContentType;
        }
    }
}
