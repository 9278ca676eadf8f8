// Stand-in for the Notes library ASK.Notes: the class of a note, its "class" attribute in the file.
namespace ASK.Notes {
    public enum NoteClass {
        Document,
        Form
    }
}
