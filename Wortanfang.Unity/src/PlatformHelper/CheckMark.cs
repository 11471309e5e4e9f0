////*** *********************************************************************************** ***
////*** Name: CheckMark
////*** Description: This script plays the scale animation of the check mark image 
////***
////***
////***
////*** ************************************************************************************ ***

using UnityEngine;
using LorroMex.Helper;

namespace LorroMex.PlatformHelper
{
    /// <summary>
    /// Plays the scale tween of a check mark each time the object is enabled, after a delay that
    /// can be set per instance.
    /// </summary>
    public class CheckMark : MonoBehaviour
    {
        public float AnimationDelay;
        ////*** ************************************************************************ *** Methods

        private void OnEnable()
        {
            // Without a TweenScale component, nothing is played and only a debug message is
            // logged.
            TweenScale ts = gameObject.GetComponent<TweenScale>();
            if (ts != null)
            {
                ts.delay = AnimationDelay;
                // The tween is reset before playing forward, so every enable starts from the first
                // frame with the configured delay.
                ts.ResetToBeginning();
                ts.PlayForward();
            }
            else
            {
                FmDebug.LogMethod(true, "Kein ScaleTweener gefunden!");
            }
        }

        public void Finish()
        {
            // Sets the scale to one, whatever point the tween had reached.
            transform.localScale = Vector3.one;
        }
    }
}
