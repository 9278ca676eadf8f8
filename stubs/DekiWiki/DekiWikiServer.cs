// Stand-in for the MindTouch Deki wiki's API: a small HttpListener server that keeps pages, their
// files and tags in memory and answers the page, file and tag calls of the converter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace DekiWiki {
    public class DekiWikiServer {
        private HttpListener theListener = new HttpListener();
        private string theAuthorization;
        private List<Page> thePages = new List<Page>();
        private int theFileCount;

        public DekiWikiServer(string aPrefix, string aUserName, string aPassword) {
            theListener.Prefixes.Add(aPrefix);
            theAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(aUserName + ":" + aPassword));
        }

        /// <summary>
        /// DekiWiki.exe PREFIX USER PASSWORD, e.g. http://localhost:8081/ admin password
        /// </summary>
        public static void Main(string[] args) {
            new DekiWikiServer(args[0], args[1], args[2]).Start();
            Console.WriteLine("Listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public List<Page> Pages {
            get {
                return thePages;
            }
        }

        public void Start() {
            theListener.Start();
            Thread lThread = new Thread(delegate() {
                try {
                    while (true) Answer(theListener.GetContext());
                } catch (HttpListenerException) {
                    // Stop closed the listener.
                } catch (ObjectDisposedException) {
                }
            });
            lThread.IsBackground = true;
            lThread.Start();
        }

        public void Stop() {
            theListener.Close();
        }

        /// <summary>
        /// Finds a page by "=" and its title, URL-encoded twice, or by its id.
        /// </summary>
        public Page FindPage(string aKey) {
            foreach (Page lPage in thePages) {
                if (aKey == lPage.Id.ToString() || aKey.StartsWith("=") && Decode(aKey.Substring(1)) == lPage.Title) return lPage;
            }
            return null;
        }

        private static string Decode(string aText) {
            return Uri.UnescapeDataString(Uri.UnescapeDataString(aText));
        }

        private void Answer(HttpListenerContext aContext) {
            HttpListenerRequest lRequest = aContext.Request;
            string[] lPath = lRequest.RawUrl.Split('?')[0].Split('/');
            bool lPages = lPath.Length > 4 && lPath[1] == "@api" && lPath[2] == "deki" && lPath[3] == "pages";
            Page lPage = lPages ? FindPage(lPath[4]) : null;
            MemoryStream lBody = new MemoryStream();
            lRequest.InputStream.CopyTo(lBody);
            int lStatus = 200;
            string lAnswer = null;
            if (lRequest.Headers["Authorization"] != theAuthorization) {
                lStatus = 401;
                lAnswer = "Authentication failed: wrong user name or password";
            } else if (lPages && lRequest.HttpMethod == "POST" && lPath.Length == 6 && lPath[5] == "contents" && lPath[4].StartsWith("=")) {
                if (lPage == null) {
                    lPage = new Page(thePages.Count + 1, Decode(lPath[4].Substring(1)));
                    thePages.Add(lPage);
                }
                lPage.Contents = Encoding.UTF8.GetString(lBody.ToArray());
                Console.WriteLine("Page " + lPage.Id + " \"" + lPage.Title + "\": " + lPage.Contents);
                lAnswer = "<edit status=\"success\">" + lPage.ToXml() + "</edit>";
            } else if (lPage == null) {
                lStatus = 404;
            } else if (lRequest.HttpMethod == "GET" && lPath.Length == 5) {
                lAnswer = lPage.ToXml();
            } else if (lRequest.HttpMethod == "PUT" && lPath.Length == 7 && lPath[5] == "files" && lPath[6].StartsWith("=")) {
                Attachment lFile = new Attachment(++theFileCount, Decode(lPath[6].Substring(1)), lRequest.ContentType, lBody.ToArray());
                lPage.Files.Add(lFile);
                Console.WriteLine("File " + lFile.Id + " of page " + lPage.Id + ": " + lFile.Name + ", " + lFile.ContentType + ", " + lFile.Data.Length + " bytes");
                // The file answer here has only the id and the name; the Deki API's file document
                // also gives the file's size and a link to its contents.
                lAnswer = "<file id=\"" + lFile.Id + "\"><filename>" + SecurityElement.Escape(lFile.Name) + "</filename></file>";
            } else if (lRequest.HttpMethod == "PUT" && lPath.Length == 6 && lPath[5] == "tags") {
                XmlDocument lTags = new XmlDocument();
                lTags.LoadXml(Encoding.UTF8.GetString(lBody.ToArray()));
                lPage.Tags.Clear();
                foreach (XmlNode lTag in lTags.SelectNodes("/tags/tag/@value")) {
                    lPage.Tags.Add(lTag.Value);
                }
                Console.WriteLine("Tags of page " + lPage.Id + ": " + string.Join(", ", lPage.Tags.ToArray()));
                lAnswer = lTags.OuterXml;
            } else {
                lStatus = 404;
            }
            // Each 404 answers with plain text here, where the Dream-based Deki API answers errors
            // with an XML error document.
            if (lStatus == 404) lAnswer = "Not found";
            Console.WriteLine(lRequest.HttpMethod + " " + lRequest.RawUrl + " " + lStatus);
            byte[] lBytes = Encoding.UTF8.GetBytes(lAnswer);
            aContext.Response.StatusCode = lStatus;
            aContext.Response.ContentType = lStatus == 200 ? "application/xml; charset=utf-8" : "text/plain; charset=utf-8";
            aContext.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
            aContext.Response.Close();
        }

        public class Page {
            private int theId;
            private string theTitle;
            private string theContents;
            private List<string> theTags = new List<string>();
            private List<Attachment> theFiles = new List<Attachment>();

            public Page(int aId, string aTitle) {
                theId = aId;
                theTitle = aTitle;
            }

            public int Id {
                get {
                    return theId;
                }
            }

            public string Title {
                get {
                    return theTitle;
                }
            }

            public string Contents {
                get {
                    return theContents;
                }
                set {
                    theContents = value;
                }
            }

            public List<string> Tags {
                get {
                    return theTags;
                }
            }

            public List<Attachment> Files {
                get {
                    return theFiles;
                }
            }

            /// <summary>
            /// The page XML here holds only the id and the title; the Deki API's page document also
            /// carries elements such as the page's path.
            /// </summary>
            public string ToXml() {
                return "<page id=\"" + theId + "\"><title>" + SecurityElement.Escape(theTitle) + "</title></page>";
            }
        }

        public class Attachment {
            private int theId;
            private string theName;
            private string theContentType;
            private byte[] theData;

            public Attachment(int aId, string aName, string aContentType, byte[] aData) {
                theId = aId;
                theName = aName;
                theContentType = aContentType;
                theData = aData;
            }

            public int Id {
                get {
                    return theId;
                }
            }

            public string Name {
                get {
                    return theName;
                }
            }

            public string ContentType {
                get {
                    return theContentType;
                }
            }

            public byte[] Data {
                get {
                    return theData;
                }
            }
        }
    }
}
