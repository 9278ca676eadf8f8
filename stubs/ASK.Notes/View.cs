// Stand-in for the Notes library ASK.Notes: a view lists notes of its database by their ids.
using System.Xml;

namespace ASK.Notes {
    public class View {
        private Database theDatabase;
        private XmlElement theElement;

        internal View(Database aDatabase, XmlElement aElement) {
            theDatabase = aDatabase;
            theElement = aElement;
        }

        public void Foreach(NoteCallback aCallback) {
            foreach (XmlElement lReference in theElement.SelectNodes("note")) {
                aCallback(theDatabase.GetNote(lReference.GetAttribute("ref")));
            }
        }
    }
}
