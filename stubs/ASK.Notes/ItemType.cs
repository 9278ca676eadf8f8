// Stand-in for the Notes library ASK.Notes: the type of an item, its "type" attribute in the file.
namespace ASK.Notes {
    public enum ItemType {
        Text,
        TextList,
        RichText
    }
}
