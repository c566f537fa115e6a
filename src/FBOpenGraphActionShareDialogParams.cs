/*
 * Declares a share-dialog parameters binding that adds nothing beyond its base type.
 */
using MonoTouch.Foundation;

namespace MonoTouch.FacebookConnect
{
    [BaseType(typeof(FBOpenGraphActionParams))]
    public interface FBOpenGraphActionShareDialogParams
    {
    }
}
