/*
 * Fills the header texts once at Start from saved GameData values and the current level's target
 * in Common.lstEnemyData, with large numbers formatted by Common.HandlerNumberString.
 */
using UnityEngine;
using UnityEngine.UI;
public class HeaderInfo : Singleton<HeaderInfo> {
	public Text DPS;

	public Text TotalCoin;

	public Text TxtCurrentTarget;

	private int currentTarget;

	public Text TxtTarget;

	public int Target;

	public Image EnemyName;

	void Start()
	{
		Target = Common.lstEnemyData[GameData.CurrentLevel].Target;
		DPS.text = Common.HandlerNumberString(Mathf.RoundToInt(GameData.DPS));
		TotalCoin.text = Common.HandlerNumberString(GameData.TotalCoin);
		TxtTarget.text = Target + string.Empty;
		TxtCurrentTarget.text = GameData.CurrentTarget + string.Empty;
	}
}
