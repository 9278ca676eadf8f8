// Stand-in for the Notes library ASK.Notes: a note element of the database file.
using System.Xml;

namespace ASK.Notes {
    public class Note {
        private Database theDatabase;
        private XmlElement theElement;

        internal Note(Database aDatabase, XmlElement aElement) {
            theDatabase = aDatabase;
            theElement = aElement;
        }

        public ItemCollection Items {
            get {
                return new ItemCollection(this);
            }
        }

        internal Database Database {
            get {
                return theDatabase;
            }
        }

        internal XmlElement Element {
            get {
                return theElement;
            }
        }
    }
}
