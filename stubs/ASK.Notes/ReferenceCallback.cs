// Stand-in for the Notes library ASK.Notes: gives the link that GetHtml writes for an attachment or a note link.
using System;

namespace ASK.Notes {
    public delegate string ReferenceCallback(EventArgs aArgs);
}
