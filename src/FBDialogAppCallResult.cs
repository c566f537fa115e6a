/*
 * Plain holder that pairs an FBAppCall with an NSDictionary of results; both are set by the
 * constructor and can be replaced later through the public setters.
 */
using ApiDefinition;
using MonoTouch.Foundation;

namespace MonoTouch.FacebookConnect
{
    public class FBDialogAppCallResult
    {
        private FBAppCall call;
        private NSDictionary results;

        public FBAppCall Call
        {
            get
            {
                return this.call;
            }
            set
            {
                this.call = value;
            }
        }

        public NSDictionary Results
        {
            get
            {
                return this.results;
            }
            set
            {
                this.results = value;
            }
        }

        /// <summary>
        /// Assigns through the properties, not the fields; neither argument is checked, so a null
        /// is stored as given.
        /// </summary>
        public FBDialogAppCallResult(FBAppCall call, NSDictionary results)
        {
            this.Call = call;
            this.Results = results;
        }
    }
}
