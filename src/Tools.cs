using System;
using System.Text.RegularExpressions;
using ASK.Notes;

namespace ASK.Notes2DekiwikiConverter {
    public static class Tools {
        /// <summary>
        /// The wiki API wants a page title or file name after "=" in a path URL-encoded twice.
        /// </summary>
        public static string DoubleEncode(string aText) {
            return Uri.EscapeDataString(Uri.EscapeDataString(aText));
        }

        /// <summary>
        /// Each {ItemName} in the format becomes the text of that item of the note, or nothing when
        /// the note lacks it; all other text stays as it is.
        /// </summary>
        public static string GetPageName(string aFormat, Note aNote) {
            return Regex.Replace(aFormat, @"\{([^}]*)\}", delegate(Match aMatch) {
                string lName = aMatch.Groups[1].Value;
                return aNote.Items.Contains(lName) ? aNote.Items[lName].GetText() : string.Empty;
            });
        }
    }
}
