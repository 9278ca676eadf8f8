// Stand-in for the Notes library ASK.Notes: a session opens a database from its XML file.
using System;

namespace ASK.Notes {
    public class Session : IDisposable {
        public Database OpenDatabase(string aFileName) {
            return new Database(aFileName);
        }

        public void Dispose() {
        }
    }
}
