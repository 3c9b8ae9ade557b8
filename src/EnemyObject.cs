/*
 * Holds enemy data and a background image; Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyObject : MonoBehaviour
{
	public EnemyData Data;
	public Image Bg;
	void Start()
	{
	}
}
