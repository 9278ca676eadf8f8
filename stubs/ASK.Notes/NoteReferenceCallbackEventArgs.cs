// Stand-in for the Notes library ASK.Notes: a note link met by GetHtml, with the linked note.
using System;

namespace ASK.Notes {
    public class NoteReferenceCallbackEventArgs : EventArgs {
        private Note theNote;
        private object theParameter;

        internal NoteReferenceCallbackEventArgs(Note aNote, object aParameter) {
            theNote = aNote;
            theParameter = aParameter;
        }

        public Note Note {
            get {
                return theNote;
            }
        }

        public object Parameter {
            get {
                return theParameter;
            }
        }
    }
}
