// Stand-in for the Notes library ASK.Notes: called for each note that Foreach walks.
namespace ASK.Notes {
    public delegate void NoteCallback(Note aNote);
}
