using ApiDefinition;
using MonoTouch.Foundation;

namespace MonoTouch.FacebookConnect
{
    /// <summary>
    /// Plain managed holder pairing a dialog's app call with its results dictionary; neither
    /// property is checked, so either may be null.
    /// </summary>
    public class FBDialogAppCallResult
    {
        private FBAppCall el;
        private NSDictionary em;

        public FBAppCall Call
        {
            get
            {
                return this.el;
            }
            set
            {
                this.el = value;
            }
        }

        public NSDictionary Results
        {
            get
            {
                return this.em;
            }
            set
            {
                this.em = value;
            }
        }

        public FBDialogAppCallResult(FBAppCall call, NSDictionary results)
        {
            this.Call = call;
            this.Results = results;
        }
    }
}
