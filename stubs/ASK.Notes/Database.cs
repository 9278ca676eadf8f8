// Stand-in for the Notes library ASK.Notes: a database read from an XML file instead of an .nsf file.
using System;
using System.Xml;

namespace ASK.Notes {
    public class Database : IDisposable {
        private string theFileName;
        private XmlDocument theDocument = new XmlDocument();

        internal Database(string aFileName) {
            theFileName = aFileName;
            theDocument.Load(aFileName);
        }

        public string FileName {
            get {
                return theFileName;
            }
        }

        public ViewName[] GetViewNames() {
            XmlNodeList lViews = theDocument.SelectNodes("/database/view");
            ViewName[] lNames = new ViewName[lViews.Count];
            for (int i = 0; i < lViews.Count; i++) {
                lNames[i] = new ViewName(((XmlElement)lViews[i]).GetAttribute("name"));
            }
            return lNames;
        }

        /// <summary>
        /// Finds the view by its name, so a ViewName of another copy of the same database serves too.
        /// </summary>
        public View OpenView(ViewName aName) {
            foreach (XmlElement lView in theDocument.SelectNodes("/database/view")) {
                if (lView.GetAttribute("name") == aName.DisplayName) return new View(this, lView);
            }
            return null;
        }

        public void Foreach(NoteClass aClass, NoteCallback aCallback) {
            foreach (XmlElement lNote in theDocument.SelectNodes("/database/note")) {
                if (string.Equals(lNote.GetAttribute("class"), aClass.ToString(), StringComparison.OrdinalIgnoreCase)) aCallback(new Note(this, lNote));
            }
        }

        internal Note GetNote(string aId) {
            foreach (XmlElement lNote in theDocument.SelectNodes("/database/note")) {
                if (lNote.GetAttribute("id") == aId) return new Note(this, lNote);
            }
            return null;
        }

        public void Dispose() {
        }
    }
}
