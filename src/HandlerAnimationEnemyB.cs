/*
 * Every 0.2 seconds, toggles an Image between a base sprite and its 'b' variant, pairing them by
 * name across two sprite arrays, so the enemy appears animated.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HandlerAnimationEnemyB : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				StartCoroutine (ChangeEnemySprite ());
		}

		IEnumerator ChangeEnemySprite ()
		{
				while (true) {
						HanlderAnimationEnemy ();
						yield return new WaitForSeconds (0.2f);
				}
		}

		public void HanlderAnimationEnemy ()
		{
				string nameSprite = Enemy.sprite.name;
				string enemyB = null;
				string enemyA = null;

				// LstEnemyB's length also bounds LstEnemy, so LstEnemy must hold at least as many
				// sprites.
				for (int i = 0; i < LstEnemyB.Length; i++) {
						if (isEnemyB) {
								
								// Cuts at the first 'b': a B sprite named e1b gives e1, which
								// matches a current sprite named e1.
								enemyB = LstEnemyB [i].name.Split ('b') [0];
								if (nameSprite.Equals (enemyB)) {
										Enemy.sprite = LstEnemyB [i];
										isEnemyB = false;
										break;
								}
						} else {
								// The current name is cut the same way, so e1b becomes e1 and must
								// equal a base sprite's full name.
								enemyA = nameSprite.Split ('b') [0];
								if (enemyA.Equals (LstEnemy [i].name)) {
										Enemy.sprite = LstEnemy [i];
										isEnemyB = true;
										break;
								}
						}
				}
		}

		public Image Enemy;
		public Sprite[] LstEnemyB;
		public Sprite[] LstEnemy;
		// Its own frame flag, so it does not flip the one the enemy in play uses.
		bool isEnemyB;
}
