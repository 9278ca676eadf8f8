// Stand-in for the MindTouch Dream library: thrown for an answer that is not 2xx, or for no answer at all.
using System;

namespace MindTouch.Dream {
    public class DreamResponseException : Exception {
        private DreamMessage theResponse;

        public DreamResponseException(DreamMessage aResponse) : base(aResponse.AsText()) {
            theResponse = aResponse;
        }

        public DreamMessage Response {
            get {
                return theResponse;
            }
        }
    }
}
