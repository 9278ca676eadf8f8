// Stand-in for the Notes library ASK.Notes: gives the session that opens databases.
namespace ASK.Notes {
    public static class SessionFactory {
        public static Session GetSession() {
            return new Session();
        }
    }
}
