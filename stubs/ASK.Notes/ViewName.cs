// Stand-in for the Notes library ASK.Notes: the name of a view, as listed by the database.
namespace ASK.Notes {
    public class ViewName {
        private string theDisplayName;

        internal ViewName(string aDisplayName) {
            theDisplayName = aDisplayName;
        }

        public string DisplayName {
            get {
                return theDisplayName;
            }
        }
    }
}
