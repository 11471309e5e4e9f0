/*
 * Shows the object and replays its position and alpha tweens from the start, or hides it by
 * deactivating it.
 */
using UnityEngine;
using LorroMex.GameHelper;

namespace LorroMex.PlatformHelper
{
    public class Coin : MonoBehaviour
    {
        public void Animate() {
			gameObject.SetActive(true);
			TweenPosition tp=gameObject.GetComponent<TweenPosition>();
			TweenAlpha ta=gameObject.GetComponent<TweenAlpha>();
			// Resetting before playing makes each call replay from the beginning instead of
			// continuing from where an earlier run stopped.
			tp.ResetToBeginning();
			ta.ResetToBeginning();
			tp.PlayForward();
			ta.PlayForward();
		}
		
		public void Hide () {
			gameObject.SetActive(false);
		}
    }
}
