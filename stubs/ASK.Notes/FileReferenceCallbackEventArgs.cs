// Stand-in for the Notes library ASK.Notes: an attachment met by GetHtml, with the bytes of the note's file.
using System;
using System.IO;

namespace ASK.Notes {
    /// <summary>
    /// Holds an attachment's name, bytes and parameter; every Stream read gives a new MemoryStream
    /// over them.
    /// </summary>
    public class FileReferenceCallbackEventArgs : EventArgs {
        private string theFileName;
        private byte[] theBytes;
        private object theParameter;

        internal FileReferenceCallbackEventArgs(string aFileName, byte[] aBytes, object aParameter) {
            theFileName = aFileName;
            theBytes = aBytes;
            theParameter = aParameter;
        }

        public string FileName {
            get {
                return theFileName;
            }
        }

        public long Length {
            get {
                return theBytes.Length;
            }
        }

        public Stream Stream {
            get {
                return new MemoryStream(theBytes);
            }
        }

        public object Parameter {
            get {
                return theParameter;
            }
        }
    }
}
