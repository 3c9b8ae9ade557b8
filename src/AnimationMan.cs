/*
 * On Start, parses a number out of the game object's name into index, then branches on that number
 * in InitMan.
 */
using UnityEngine;

/// <summary>
/// Animation man.
/// </summary>
public class AnimationMan : MonoBehaviour
{
		private char[] strs;
		private int index;

		void Start ()
		{
				HandlerString ();
				InitMan ();
		}

		public  void InitMan ()
		{
				switch (index) {

				case 1:
						break;
				case 2:
						break;

				case 3:
						break;

				case 4:
						break;

				case 5:
						break;

				case 6:
						break;

				case 7:
						break;

				}
		}

		public void HandlerAnimationMan ()
		{

		}

		public void HandlerString ()
		{
				string prefix = this.gameObject.name.Split ('_') [0];
				// Takes the text before the first underscore and parses everything after its first
				// 15 characters; a shorter prefix or non-digit text throws.
				index = int.Parse (prefix.Substring (15));
		}
}
