/*
 * When the fly animation ends, sets the shared Common flags, shows the popup manager and hides the
 * fly animation object.
 */
using UnityEngine;

public class EnemyFlyEndGameAnimation : MonoBehaviour
{
		public GameObject PopupManager;
		public GameObject AnimationFlyObj;

		// Use this for initialization
		void Start ()
		{

		}

		public void FinishFly ()
		{
				Common.IsFinisFlyAnimation = true;
				Common.IsOpenPopupEndGame = false;
				this.PopupManager.SetActive (true);
				AnimationFlyObj.SetActive (false);
		}
}
