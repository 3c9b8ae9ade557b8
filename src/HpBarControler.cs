/*
 * Tracks the enemy's hit points and eases an Image fill toward a target fraction. Tap, bomb and
 * skill handlers read CurrentHp from the displayed text, subtract damage, clamp at 0 and set
 * target to CurrentHp / TotalHp. FixedUpdate lowers the fill toward target and, while DPS is
 * positive, also lowers target steadily. At zero fill it flags the enemy destroyed and starts the
 * smoke through GamePlay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class HpBarControler : MonoBehaviour {
	public Image Hp;

	public float CurrentHpBar;

	public Text TxtCurrentHp;

	public long CurrentHp;

	private float _speed;

	private long _TotalHp;

	public float target;

	public long TotalHp {
		get {
			return _TotalHp;
		}
		set {
			_TotalHp = value;
		}
	}
	// Use this for initialization
	void Start () {
		TotalHp = Common.lstEnemyData[GameData.CurrentLevel].Hp;
		target = Hp.fillAmount;

		// A saved HP of 0 or less is treated as none saved, so the enemy starts at full health.
		if (GameData.CurrentHp <= 0)
		{
			TxtCurrentHp.text = Common.HandlerNumberString(TotalHp);
			CurrentHp = TotalHp;
		}
		else 
		{
			TxtCurrentHp.text = Common.HandlerNumberString(GameData.CurrentHp);
			CurrentHp = GameData.CurrentHp;
		}
			
		Hp.fillAmount = CurrentHp * 1f / _TotalHp;
		target = Hp.fillAmount;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Common.IsOpenPopup || Common.IsEnemyDestroy) {
			return;
		}
	}

	void FixedUpdate() {
		if (Common.IsOpenPopup || Common.IsEnemyDestroy) {
			return;
		}

		HandlerAnimationHpBar();

	}

	private void HandlerAnimationHpBar() {
		float from = Hp.fillAmount;

		if (GameData.DPS > 0) {
			HandlerAnimationHpBarWithDPS();
		}

		if (from > target) {
			// The step grows with the gap: from 0.8 toward a target of 0.5 with a 0.02 s fixed
			// step, the fill drops (0.02 + 0.3) / 7 ≈ 0.046 per call.
			Hp.fillAmount -= (Time.fixedDeltaTime + (from - target)) / 7f;
		}

		if (Hp.fillAmount  <= 0)
		{
			// While this flag is set FixedUpdate returns early, so the kill is handled once until
			// another script clears it.
			Common.IsEnemyDestroy = true;
			if (!Common.IsBomb)
			{
				Singleton<GamePlay>.Instance.HandlerSmoke();
			}
			else
			{
				StartCoroutine(SkillSmoke());
			}
			CurrentHp = Common.lstEnemyData[GameData.CurrentLevel].Hp;
		}
		else if (GameData.DPS > 0) {
			TxtCurrentHp.text = Common.HandlerNumberString((long)(Hp.fillAmount * _TotalHp));
		}
	}

	public void HandlerHp()
	{
		CalculatorCurrentHp();
		
		CurrentHp -= (long)GameData.DPT;

		if (CurrentHp < 0)
		{
			CurrentHp = 0;
		}

		target = CurrentHp * 1f/ _TotalHp;
		if (CurrentHp > 0 && GameData.DPS <= 0) {
			TxtCurrentHp.text = Common.HandlerNumberString(CurrentHp);
		}
	}

	public void HandlerAnimationHpBarWithBomb(float DPS) {

		// Bomb damage is ignored while a popup is open, when HP is already 0, or while the fly or
		// coin-drop animations are still running.
		if(Common.IsOpenPopup || CurrentHp <= 0 || !Common.IsFinisFlyAnimation || !Common.IsFinishAnimationCoinDrop) {
			return;
		}

		CalculatorCurrentHp();
		
		CurrentHp -= (long)DPS;

		if (CurrentHp < 0)
		{
			CurrentHp = 0;
		}

		target = CurrentHp * 1f/ _TotalHp;
	}

	private void HandlerAnimationHpBarWithDPS() {
		// This is the fraction of the bar lost per second: 50 DPS on 1000 HP gives 0.05. Inside
		// FixedUpdate, Time.deltaTime returns the fixed step.
		_speed = GameData.DPS / _TotalHp;

		target = target - Time.deltaTime * _speed;
	}

	private string ConvertStringHp(double hp) {
		long wholePart = 0;
		long fractionPart = 0;

		// Rounds by string: the digits after the dot, read as a whole number, raise the result by
		// one when above 5, so 12.7 gives 13. Values of 1 or less keep only the whole part.
		wholePart = long.Parse(hp.ToString().Split(new char[] {'.'})[0]);
		if (hp.ToString().Split(new char[] {'.'}).Length > 1)
		{
			if (hp > 1)
			{
				fractionPart = long.Parse(hp.ToString().Split(new char[] {'.'})[1]);
			}
			else 
			{
				fractionPart = 0;
			}
			if (fractionPart > 5)
			{
				wholePart ++;
			}
		}
		
		
		return wholePart.ToString();
	}

	public void HandlerHpWithEarthQuake() {
		if (Common.IsOpenPopup || !Common.IsFinisFlyAnimation || CurrentHp <= 0)
		{
			return;
		}

		CalculatorCurrentHp();
		
		
		CurrentHp -= (long)GameData.DPT;

		if (CurrentHp < 0)
		{
			CurrentHp = 0;
		}

		target = CurrentHp * 1f/ _TotalHp;
		if (CurrentHp > 0)
		{
			TxtCurrentHp.text = Common.HandlerNumberString(CurrentHp);
		}
	}

	public string HanlderString(float number) {

		string strBeforeDot = string.Empty;
		string strAfterDot = string.Empty;
		string str = string.Empty;
		if (number.ToString().Split(new char[] {'.'}).Length > 1) { 
			strBeforeDot = number.ToString().Split(new char[] {'.'})[0];
			strAfterDot = number.ToString().Split(new char[] {'.'})[1];
			// Swaps the dot for a colon, so 3.5 becomes "3:5".
			str = strBeforeDot + ":" + strAfterDot;
		}
		else
		{
			str = number.ToString().Split(new char[] {'.'})[0];
		}

		return str;
	}

	public IEnumerator SkillSmoke() {
		yield return new WaitForSeconds(0.45f);
		Singleton<GamePlay>.Instance.HandlerSmoke();
	}

	public void HandlerHpWithGod() {
		// Unlike the other handlers, this one does not read the text; it lowers the stored bar
		// fraction and HP directly, using DPS rounded up.
		CurrentHpBar = CurrentHpBar - (GameData.DPS * 1f / _TotalHp);
		CurrentHp -= Mathf.CeilToInt(GameData.DPS);
		if (CurrentHp <= 0)
		{
			Common.IsEnemyDestroy = true;
			Singleton<GamePlay>.Instance.HandlerSmoke();
			CurrentHp = Common.lstEnemyData[GameData.CurrentLevel].Hp;
			CurrentHpBar = 1f;
			target = CurrentHpBar;
		}
		else 
		{
			TxtCurrentHp.text = Common.HandlerNumberString(CurrentHp);
			target = CurrentHpBar;
		}
	}

	public void HandlerHpWithSkillWind() {
		if (Common.IsOpenPopup || !Common.IsFinisFlyAnimation)
		{
			return;
		}

		CalculatorCurrentHp();
		
		
		CurrentHp -= (long)GameData.DPT;

		if (CurrentHp < 0)
		{
			CurrentHp = 0;
		}

		target = CurrentHp * 1f/ _TotalHp;
	}

	public void HandlerHpWithSkillFlash() {

		if (Common.IsOpenPopup || !Common.IsFinisFlyAnimation || !Common.IsFinishAnimationCoinDrop)
		{
			return;
		}

		CalculatorCurrentHp();
		CurrentHp -= (long)GameData.DPT;

		if (CurrentHp < 0)
		{
			CurrentHp = 0;
		}

		target = CurrentHp * 1f/ _TotalHp;
	}

	private void CalculatorCurrentHp() {
		// Reads HP back from the displayed text by removing every ':' and parsing the rest, so
		// "12:5" gives 125. If the text is not an integer after that, long.Parse throws
		// FormatException.
		string strCurrentHp = null;

		if (TxtCurrentHp.text.Split(new char[] {':'}).Length <= 0)
		{
			strCurrentHp = TxtCurrentHp.text.Split(new char[] {':'})[0];
		}
		else 
		{
			for (int i =0; i < TxtCurrentHp.text.Split(new char[] {':'}).Length; i ++)
			{
				strCurrentHp += TxtCurrentHp.text.Split(new char[] {':'})[i];
			}
		}
		
		CurrentHp = long.Parse(strCurrentHp);
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (!pauseStatus)
		{
			CurrentHp = GameData.CurrentHp;
		}
	}

	void OnApplicationQuit()
	{
		string strCurrentHp = null;
		
		if (TxtCurrentHp.text.Split(new char[] {':'}).Length <= 0)
		{
			strCurrentHp = TxtCurrentHp.text.Split(new char[] {':'})[0];
		}
		else 
		{
			for (int i =0; i < TxtCurrentHp.text.Split(new char[] {':'}).Length; i ++)
			{
				strCurrentHp += TxtCurrentHp.text.Split(new char[] {':'})[i];
			}
		}
		// The value saved is what the text shows, parsed the same way as in CalculatorCurrentHp,
		// then persisted by GameData.SetCurrentHp.
		GameData.CurrentHp = long.Parse(strCurrentHp);
		GameData.SetCurrentHp();
	}
}
