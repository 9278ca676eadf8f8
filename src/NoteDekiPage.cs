using ASK.Notes;

namespace ASK.Notes2DekiwikiConverter {
    /// <summary>
    /// The wiki page of one note: its title made from the title format, and the wiki's id of the page.
    /// </summary>
    public class NoteDekiPage {
        private string thePageName;
        private string thePageId;

        public NoteDekiPage(Note aNote, string aFormat) {
            thePageName = Tools.GetPageName(aFormat, aNote);
        }

        public string PageName {
            get {
                return thePageName;
            }
        }

        public string PageId {
            get {
                return thePageId;
            }
            set {
                thePageId = value;
            }
        }
    }
}
