// Stand-in for the MindTouch Dream library: a plug is an immutable address that sends real HTTP requests with System.Net.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace MindTouch.Dream {
    public class Plug {
        private string theUri;
        private string theQuery;
        private string theUserName;
        private string thePassword;

        private Plug(string aUri, string aQuery, string aUserName, string aPassword) {
            theUri = aUri;
            theQuery = aQuery;
            theUserName = aUserName;
            thePassword = aPassword;
        }

        public static Plug New(string aUri) {
            return new Plug(aUri.TrimEnd('/'), string.Empty, null, null);
        }

        /// <summary>
        /// The address without credentials nor query, and without a trailing slash.
        /// </summary>
        public string Uri {
            get {
                return theUri;
            }
        }

        public Plug WithCredentials(string aUserName, string aPassword) {
            return new Plug(theUri, theQuery, aUserName, aPassword);
        }

        public Plug WithoutCredentials() {
            return new Plug(theUri, theQuery, null, null);
        }

        /// <summary>
        /// Appends the segments as they are given: the caller encodes them.
        /// </summary>
        public Plug At(params string[] aSegments) {
            return new Plug(theUri + "/" + string.Join("/", aSegments), theQuery, theUserName, thePassword);
        }

        public Plug With(string aName, string aValue) {
            string lQuery = theQuery + (theQuery.Length == 0 ? "?" : "&") + aName + "=" + System.Uri.EscapeDataString(aValue);
            return new Plug(theUri, lQuery, theUserName, thePassword);
        }

        public DreamMessage Get() {
            return Send("GET", null);
        }

        public DreamMessage Post(DreamMessage aMessage) {
            return Send("POST", aMessage);
        }

        public DreamMessage Put(DreamMessage aMessage) {
            return Send("PUT", aMessage);
        }

        /// <summary>
        /// Gives the answer of a 2xx status; any other answer, or none at all, is thrown as a
        /// DreamResponseException.
        /// </summary>
        private DreamMessage Send(string aMethod, DreamMessage aMessage) {
            HttpWebRequest lRequest = (HttpWebRequest)WebRequest.Create(theUri + theQuery);
            lRequest.Method = aMethod;
            if (theUserName != null) {
                lRequest.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(theUserName + ":" + thePassword));
            }
            try {
                if (aMessage != null) {
                    lRequest.ContentType = aMessage.ContentType;
                    using (Stream lStream = lRequest.GetRequestStream()) {
                        lStream.Write(aMessage.Body, 0, aMessage.Body.Length);
                    }
                }
                using (HttpWebResponse lResponse = (HttpWebResponse)lRequest.GetResponse()) {
                    return new DreamMessage(lResponse);
                }
            } catch (WebException lEX) {
                if (lEX.Response == null) throw new DreamResponseException(DreamMessage.Ok(MimeType.TEXT, lEX.Message));
                using (HttpWebResponse lResponse = (HttpWebResponse)lEX.Response) {
                    throw new DreamResponseException(new DreamMessage(lResponse));
                }
            }
        }
    }
}
