/*
 * Plays the coin reward animation when enabled, then pays the reward out. OnEnable reads
 * Common.CoinDrop, and SetPosListCoin picks a path from Common.StateReceiverCoin. An enemy kill
 * first runs an eight-step bounce of the whole container. The three bonus kinds instead place the
 * coins at a fixed point. Both paths end in HandlerAnimationMoveCoin, which flies five coins to a
 * target, adds the amount to GameData.TotalCoin, refreshes header and footer, then deactivates the
 * object, whose OnDisable calls Recycle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class CoinDropPoolAnimation : MonoBehaviour {
	public RectTransform[] LstCoin;
	public Image[] lstCoinSprite;
	/// <summary>
	/// Target Y and duration per bounce step; steps 0 to 7 are read, so both need at least eight
	/// entries.
	/// </summary>
	public int[] lstY;
	public float[] lstTime;
	/// <summary>
	/// Current bounce step; starts at -1 so the first HandlerMoveLstCoin call plays step 0.
	/// </summary>
	private int count;
	private int index;
	public GameObject Enemy;
	/// <summary>
	/// Index 1 is shown while the container sits at or below y -90, index 0 otherwise.
	/// </summary>
	public Sprite[] lstSpriteCoin;
	public HpBarControler hpBarcontroller;
	public HandlerSkill HanderSkill;
	LTDescr[] Hand;
	float timeMove;
	bool flagStartAnimationCoin;
	long CurrentTotalCoin;
	long CurrentCoinrDrop;
	public HandlerAnimationFooter HandlerAnimationFooter;
	// Use this for initialization
	void OnEnable() {
		index = 1;
		Common.StartMoveFlag = false;
		flagStartAnimationCoin = false;
		// Only the first five coins are reset and flown, so LstCoin needs at least five entries.
		for (int i = 0; i < 5; i++) {
			LstCoin[i].localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		Common.IsFinishAnimationCoinDrop = true;
		CurrentCoinrDrop = Common.CoinDrop;
		StartCoinDropAnimation();
	}

	void StartCoinDropAnimation()
	{
		this.GetComponent<RectTransform>().anchoredPosition = new Vector3(0, Common.PosYStartCoinDropAnimation, 0);
		for(int i = 0; i < LstCoin.Length; i++)
		{
			LstCoin[i].anchoredPosition = new Vector3(0, Common.RangeMoveCoinWhenOpenFooterTab, 0);
		}
		SetPosListCoin();
	}

	void SetPosListCoin()
	{
		CurrentTotalCoin = GameData.TotalCoin;
		switch (Common.StateReceiverCoin)
		{
			case ReceiverCoinStatusType.DestroyEnemy:
				Common.IsFinishAnimationCoinDrop = false;
				timeMove = 1.0f;
				count = -1;
				HandlerElementCoin();
				HandlerMoveLstCoin();
				break;
			case ReceiverCoinStatusType.Coinbonus:
				Common.IsFinishAnimationCoinDrop = true;
				timeMove = 1.0f;
				for (int i = 0; i < LstCoin.Length; i++)
				{
					
					LstCoin[i].anchoredPosition = new Vector3(-250, 310, 0);
				}
				StartCoroutine(HandlerAnimationMoveCoin());
				break;
			case ReceiverCoinStatusType.CoinbonusUsername:
				Common.IsFinishAnimationCoinDrop = true;
				timeMove = 1.0f;
				for (int i = 0; i < LstCoin.Length; i++) {

					LstCoin[i].anchoredPosition = new Vector3(0, 310, 0);
				}
				StartCoroutine(HandlerAnimationMoveCoin());
				break;
			case ReceiverCoinStatusType.Videobonus:
				Common.IsFinishAnimationCoinDrop = true;
				timeMove = 1.0f;
				for (int i = 0; i < LstCoin.Length; i++)
				{
					
					LstCoin[i].anchoredPosition = new Vector3(250, 310, 0);
				}
				StartCoroutine(HandlerAnimationMoveCoin());
				break;
			// Any other state starts no tween and leaves the object active.
			default:
				
				break;
		}
	}

	void HandlerMoveLstCoin()
	{
		// Guard against the final tween's completion calling back in after step 7.
		if (count == 7)
			return;
		count++;
		if (count % 2 == 0) {
			// Each completion calls this method again for the next step. The sprite lambda is
			// appended after that call, so it sees the advanced count, and the last landing (count
			// 7) shows sprite 0 whatever the height. Even steps ease out, odd steps ease in.
			LeanTween.moveY(this.GetComponent<RectTransform>(), lstY[count], lstTime[count]).setEase(LeanTweenType.easeOutQuad).setOnComplete(HandlerMoveLstCoin).onComplete += () => {
				if (this.GetComponent<RectTransform>().anchoredPosition.y <= -90 && count != 7)
				{
					index = 1;
				}
				else
				{
					index = 0;
				}
				for(int i = 0; i < lstCoinSprite.Length; i ++)
				{
					lstCoinSprite[i].sprite = lstSpriteCoin[index];
				}
			};
		} else {
			LeanTween.moveY(this.GetComponent<RectTransform>(), lstY[count], lstTime[count]).setEase(LeanTweenType.easeInQuad).setOnComplete(HandlerMoveLstCoin).onComplete += () => {
				if (this.GetComponent<RectTransform>().anchoredPosition.y <= -90 && count != 7)
				{
					index = 1;
				}
				else
				{
					index = 0;
				}
				for(int i = 0; i < lstCoinSprite.Length; i ++)
				{
					lstCoinSprite[i].sprite = lstSpriteCoin[index];
				}
			};
		}

		// The flight is scheduled when step 7 starts, not when it ends, and StartAnimationMoveCoin
		// then waits 1.2 s.
		if (count == 7) {
			StartCoroutine (StartAnimationMoveCoin ());
		}
	}

	void HandlerElementCoin()
	{
		// Fans outer coins to ±80 and inner ones to ±40; the middle coin stays at x 0.
		LeanTween.moveX(LstCoin[0], 80f, 1.2f);
		LeanTween.moveX(LstCoin[4], -80f, 1.2f);
		LeanTween.moveX(LstCoin[1], 40f, 1.2f);
		LeanTween.moveX(LstCoin[3], -40f, 1.2f);
	}

	IEnumerator StartAnimationMoveCoin()
	{
		yield return new WaitForSeconds(1.2f);
		SetData();
		StartCoroutine(HandlerAnimationMoveCoin());
	}

	IEnumerator HandlerAnimationMoveCoin()
	{
		flagStartAnimationCoin = true;
		int countCoin = 0;
		int countCoinScale = 0;
		// Launches one coin every 0.1 s; each arrival pulses a coin to 1.3 and back with a sound.
		while (countCoin < 5) {
			yield return new WaitForSeconds(0.1f);
			LeanTween.moveY(LstCoin[countCoin], Common.PosYCoinDropAnimation, timeMove).setEase(LeanTweenType.easeInQuad);
			LeanTween.moveX(LstCoin[countCoin], Common.PosXCoinDropAnimation, timeMove).setEase(LeanTweenType.easeInQuad).onComplete += () => {
				// countCoinScale is shared by all callbacks and read when each fires, so the
				// pulsed coin is chosen by how many pulses have finished.
				LeanTween.scale(LstCoin[countCoinScale], new Vector3(1.3f, 1.3f, 0), 0.05f).onComplete += () => {
					SoundManager.PlaySound("coin2", true);
					LeanTween.scale(LstCoin[countCoinScale], new Vector3(1.0f, 1.0f, 0), 0.05f).onComplete += () => {
						countCoinScale++;
						if(countCoinScale == 5)
						{
							// Setting 6 keeps the counter from matching 5 again, so the payout
							// runs once.
							countCoinScale = 6;
							GameData.TotalCoin += CurrentCoinrDrop;
							GameData.SetTotalCoin();
							Singleton<HeaderInfo>.Instance.TotalCoin.text = Common.HandlerNumberString(GameData.TotalCoin);
							HandlerAnimationFooter.SetDataTabFooter(GameData.TotalCoin);
							HandlerAnimationFooter.CheckNotificationBuy(GameData.TotalCoin);
							this.gameObject.SetActive(false);
						}
					};
				};
			};
			countCoin++;
		}

	}

	public void SetData()
	{
		Common.IsFinisFlyAnimation = true;
	}

	void Update()
	{
		// Slides the coins by the footer offset once per StartMoveFlag request, only before the
		// flight begins.
		if (!Common.IsMoveCompele && Common.StartMoveFlag && flagStartAnimationCoin == false) {
			Common.StartMoveFlag = false;
			for (int i = 0; i < LstCoin.Length; i++) {
				LeanTween.moveY (LstCoin [i], Common.RangeMoveCoinWhenOpenFooterTab, 0.5f).setEase (LeanTweenType.easeInOutCubic);
			}
		}
			
	}

	void OnDisable()
	{
		gameObject.Recycle();	
	}
}
