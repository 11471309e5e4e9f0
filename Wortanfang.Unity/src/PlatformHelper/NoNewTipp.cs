////*** *********************************************************************************** ***
////*** Name: NoNewTipp
////*** Description: This script plays the alpha animation of the no-new-tip image 
////***
////***
////***
////*** ************************************************************************************ ***

using UnityEngine;
using LorroMex.Helper;

namespace LorroMex.PlatformHelper
{
    /// <summary>
    /// Replays a TweenAlpha fade each time the object is enabled, which is how SetGameState and
    /// AnimateBlockedTipps show and replay the no-new-tip marker.
    /// </summary>
    public class NoNewTipp : MonoBehaviour
    {

        ////*** ************************************************************************ *** Methods

        private void OnEnable()
        {
            TweenAlpha ta = gameObject.GetComponent<TweenAlpha>();
            if (ta != null)
            {
                // The tween is reset first, so a repeated enable fades from the start again. If no
                // TweenAlpha is found, only a debug message is logged.
                ta.ResetToBeginning();
                ta.PlayForward();
            }
            else
            {
                FmDebug.LogMethod(true, "Kein AlphaTweener gefunden!");
            }
        }
    }
}
