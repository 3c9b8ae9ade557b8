/*
 * Holds an enemy and its HP bar, and hides itself on request.
 */
using UnityEngine;

public class EnemyFlyAnimation : MonoBehaviour
{
		public GameObject Enemy;
		public HpBarControler hpBarcontroller;

		public void DisableEnemyFlyAnimation ()
		{
				gameObject.SetActive (false);
		}
}
