/*
 * Switches the shared state context to GameLoadingCompleted once the loading animation calls
 * OnAnimationCompleted.
 */
using UnityEngine;

namespace Loading
{
    public class LoadingWrapper : MonoBehaviour
    {
        private StateContext _stateCtx = Contexts.sharedInstance.state;

        public void OnAnimationCompleted()
        {
            _stateCtx.ReplaceState(StateComponent.State.GameLoadingCompleted);
        }
    }
}
