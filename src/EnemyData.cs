/*
 * Holds an enemy's Name, Hp, Target and CoinDrop, all set by the constructor.
 */
using UnityEngine;

public class EnemyData {
	
	public string Name;

	public long Hp;

	public int Target;

	public long CoinDrop;

	public EnemyData (string Name, long Hp, int Target, long CoinDrop) {
		this.Name = Name;
		this.Hp = Hp;
		this.Target = Target;
		this.CoinDrop = CoinDrop;
	}
}
