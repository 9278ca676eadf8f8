// Stand-in for the Notes library ASK.Notes: the items of a note; names match without regard to case, as in Notes.
using System;
using System.Xml;

namespace ASK.Notes {
    public class ItemCollection {
        private Note theNote;

        internal ItemCollection(Note aNote) {
            theNote = aNote;
        }

        public bool Contains(string aName) {
            return Find(aName) != null;
        }

        public Item this[string aName] {
            get {
                return new Item(theNote, Find(aName));
            }
        }

        private XmlElement Find(string aName) {
            foreach (XmlElement lItem in theNote.Element.SelectNodes("item")) {
                if (string.Equals(lItem.GetAttribute("name"), aName, StringComparison.OrdinalIgnoreCase)) return lItem;
            }
            return null;
        }
    }
}
