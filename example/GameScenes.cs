// The engine's part that Unity's scene files play: each scene is built in code, every object named
// after the field that holds it and wired as the scene would be. The art is blank placeholder sprites.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects and wires their fields by hand, so a field left unassigned here
/// stays null in the component that reads it. Most builders share one shape: create the objects
/// with Obj, Txt and Img, then assign the same instances into every component that needs them.
/// </summary>
public static class GameScenes
{
	// The enemy kinds in the order of Common.lstCommentData; an enemy's kind is the longest key in its name.
	static readonly string[][] Kinds = {
		new[] { "スライム" }, new[] { "グリフォン" }, new[] { "ミミック" }, new[] { "ゴースト" }, new[] { "ユニコーン" },
		new[] { "オオネズミ" }, new[] { "ギズモ" }, new[] { "ホワイトスライム" }, new[] { "デュラハン" }, new[] { "トロル" },
		new[] { "トレント", "エント" }, new[] { "サイクロプス" }, new[] { "ベヒーモス" }, new[] { "ゴーレム" }, new[] { "ユグドラシル" },
		new[] { "ダテンシ" }, new[] { "アクノコンゲン", "魔王" }
	};

	/// <summary>
	/// Program.Main calls this before EngineHost.Start, and every builder is registered under the
	/// scene name that code elsewhere passes to SceneManager.LoadScene, such as "EndGame".
	/// </summary>
	public static void Register()
	{
		EngineHost.RegisterScene("Title", BuildTitle);
		EngineHost.RegisterScene("GamePlay", BuildGamePlay);
		EngineHost.RegisterScene("EndGame", BuildEndGame);
		// This scene has no fields to wire, so its builder only creates one object carrying the
		// component.
		EngineHost.RegisterScene("SampleTopScene", () => Obj("SampleTopScene").AddComponent<SampleTopScene>());
	}

	/// <summary>
	/// Scans every key of every kind and keeps the longest key found anywhere in the name. For
	/// example, a name containing "ホワイトスライム" (8 characters) also contains "スライム" (4 characters),
	/// and it resolves to kind 7 rather than 0. A null name throws NullReferenceException at
	/// Contains.
	/// </summary>
	public static int EnemyKind(string enemyName)
	{
		// A name that matches no key falls through to the last kind, index 16 of the 17 entries.
		int kind = Kinds.Length - 1, length = 0;
		for (int k = 0; k < Kinds.Length; k++) {
			foreach (string key in Kinds[k]) {
				// The comparison is strict, so when two keys of the same length match, the earlier
				// kind wins.
				if (enemyName.Contains(key) && key.Length > length) {
					kind = k;
					length = key.Length;
				}
			}
		}
		return kind;
	}

	/// <summary>
	/// Parenting happens before SetActive, and a child created active under an inactive parent
	/// still has activeInHierarchy false until the parent is activated. Without a parent, the
	/// object sits at the scene root.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static Text Txt(string name, GameObject parent = null, string text = "", bool active = true)
	{
		// The object's active flag is set before the Text component is added.
		Text t = Obj(name, parent, active).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Image Img(string name, GameObject parent = null, bool active = true, Sprite sprite = null)
	{
		Image image = Obj(name, parent, active).AddComponent<Image>();
		// When no sprite is passed, each image gets its own new sprite named after the object.
		image.sprite = sprite ?? new Sprite(name);
		return image;
	}

	/// <summary>
	/// ToArray forces the lazy Select, so make runs for 0 through count - 1 in order and all
	/// objects exist when this returns. A count of zero gives an empty array.
	/// </summary>
	static T[] Many<T>(int count, System.Func<int, T> make) { return Enumerable.Range(0, count).Select(make).ToArray(); }

	/// <summary>
	/// Hands the time and the method name to the animator's AddEvent. The method named must exist
	/// on a component of the same object.
	/// </summary>
	static Animator Clip(GameObject go, float seconds, string methodName)
	{
		Animator a = go.AddComponent<Animator>();
		a.AddEvent(seconds, methodName);
		return a;
	}

	/// <summary>
	/// The data, sign-in, notification and ad managers are created before Title. Title's Popup
	/// starts inactive, and UserName, its child, is inactive on its own as well.
	/// </summary>
	static void BuildTitle()
	{
		Obj("GameData").AddComponent<GameData>();
		Obj("GooglePlayServiceManager").AddComponent<GooglePlayServiceManager>();
		Obj("LocalNotificationManager").AddComponent<LocalNotificationManager>();
		GameObject ads = Obj("AdFurrikunManager");
		AdFurrikunManager manager = ads.AddComponent<AdFurrikunManager>();
		// Both utility components sit on the same object as AdFurrikunManager.
		manager.adfurikunUtility = ads.AddComponent<AdfurikunUtility>();
		manager.adfurikunMovie = ads.AddComponent<AdfurikunMovieRewardUtility>();

		Title title = Obj("Title").AddComponent<Title>();
		title.Logo = Img("Logo");
		title.Popup = Obj("Popup", null, false);
		title.UserName = Obj("UserName", title.Popup, false).AddComponent<InputField>();
	}

	static void BuildEndGame()
	{
		EndGame end = Obj("EndGame").AddComponent<EndGame>();
		end.Message = Txt("Message");
		end.Enemy = Img("Enemy").gameObject;
		// These frame names follow the enemy_{kind}_ pattern that BuildGamePlay uses, where 16 is
		// the last index of Kinds.
		end.LstEnemyAnimation = new[] { new Sprite("enemy_16_"), new Sprite("enemy_16_b") };

		GameObject monsterObj = Obj("AnimationMonster", null, false);
		MonsterAnimation monster = monsterObj.AddComponent<MonsterAnimation>();
		// Eye and Hand are created active, but they stay hidden until AnimationMonster is
		// activated.
		monster.Eye = Img("Eye", monsterObj).GetComponent<RectTransform>();
		monster.Hand = Img("Hand", monsterObj).GetComponent<RectTransform>();
		monster.lstHand = new[] { new Sprite("hand_0"), new Sprite("hand_1") };
		// The monster animation and EndGame hold the same Enemy object.
		monster.Enemy = end.Enemy;
		end.AnimationMonster = monsterObj;

		GameObject popup = Obj("PopupManager", null, false);
		popup.AddComponent<PopupManageEngame>().Next = Img("Next", popup);
		// The question text is read once, from element 1, when the scene is built.
		Txt("Question", popup, Common.LstEndStageCommentPopup[1]);
		end.PopupManager = popup;

		GameObject fly = Obj("AnimationFly", null, false);
		EnemyFlyEndGameAnimation flyAnimation = fly.AddComponent<EnemyFlyEndGameAnimation>();
		// The fly animation refers to the popup object that EndGame also holds, and the clip calls
		// FinishFly one second in.
		flyAnimation.PopupManager = popup;
		flyAnimation.AnimationFlyObj = fly;
		Clip(fly, 1f, "FinishFly");
		end.AnimationFly = fly;
	}

	static void BuildGamePlay()
	{
		// Each enemy entry gets its own sprite, named from its kind. For example, an entry whose
		// Name contains "ゴースト" is kind 3 and gets "enemy_3_". Entries of the same kind get
		// separate sprite objects with the same name.
		Sprite[] enemies = Many(Common.lstEnemyData.Length, i => new Sprite("enemy_" + EnemyKind(Common.lstEnemyData[i].Name) + "_"));
		// Index i here is the second frame of enemies[i]. GamePlay and the popup icon both rely on
		// the two arrays lining up.
		Sprite[] enemiesB = enemies.Select(s => new Sprite(s.name + "b")).ToArray();
		// Name sprites are indexed by kind (17 of them), not by enemy entry.
		Sprite[] names = Many(Kinds.Length, k => new Sprite("name_" + k));
		// Index 0 is the off state and index 1 the on state; PurchaseManager later takes index 1.
		Sprite[] stageButton = { new Sprite("button_off"), new Sprite("button_on") };
		// This same array instance is assigned to both lstButtonBuyMan and lstButtonBuyMan1.
		Sprite[] buyButton = { new Sprite("button_buy"), new Sprite("button_buy_disabled") };

		// GamePlay starts after AdsContronller, whose text-popup ad it shows, and before HandlerSkill,
		// which shortens the cooldowns by the time away that GamePlay works out.
		Obj("AdsContronller").AddComponent<AdsContronller>();
		GamePlay game = Obj("GamePlay").AddComponent<GamePlay>();

		// The header, the HP bar and the enemy.
		GameObject headerObj = Obj("HeaderInfoObj");
		// The HeaderInfo component lives on its own root object; its texts are children of
		// HeaderInfoObj, and EnemyName sits at the root.
		HeaderInfo header = Obj("HeaderInfo").AddComponent<HeaderInfo>();
		header.DPS = Txt("DPS", headerObj);
		header.TotalCoin = Txt("TotalCoin", headerObj);
		header.TxtCurrentTarget = Txt("TxtCurrentTarget", headerObj);
		header.TxtTarget = Txt("TxtTarget", headerObj);
		// The level text belongs to the header object but is wired to GamePlay, not to HeaderInfo.
		Text currentLevel = Txt("TxtCurrentLevel", headerObj);
		header.EnemyName = Img("EnemyName");
		GameObject hpInfo = Obj("HpInfoObj");
		HpBarControler hpBar = Obj("HpBarControler").AddComponent<HpBarControler>();
		hpBar.Hp = Img("Hp", hpInfo);
		hpBar.TxtCurrentHp = Txt("TxtCurrentHp", hpInfo);
		// This one enemy object is shared by the fly animations, the coin drop, the footer handler
		// and GamePlay.
		GameObject enemy = Img("Enemy").gameObject;

		// The background and the cheer crowd.
		GameObject[] scenery = Many(6, i => Obj(new[] { "Ground", "TreeNear", "TreeFar", "Castle", "BlueSky", "Mountain" }[i]));
		GameObject godObj = Obj("lstGodObj");
		// The eight gods match the eight god rows built in footer tab 0.
		GameObject[] gods = Many(8, i => Img("God" + i, godObj, false).gameObject);
		// The 105 cheerleaders are index-aligned with the arrays derived from them below, so
		// crowd[i], crowdAnimators[i] and crowdEffects[i] all belong to the same person.
		Image[] crowd = Many(105, i => Img("Cheerleader" + i, null, false));
		Animator[] crowdAnimators = crowd.Select(c => c.gameObject.AddComponent<Animator>()).ToArray();
		Image[] crowdEffects = crowd.Select((c, i) => Img("EffectOfMan" + i, c.gameObject)).ToArray();
		// The same two disabled animators are passed to HandlerSkillBomb, HandlerSkill (twice)
		// and, as objects, to GamePlay.
		Animator[] earthquake = Many(2, i => { Animator a = Obj("Earthquake" + i).AddComponent<Animator>(); a.enabled = false; return a; });

		// The smoke and the couple flying off when an enemy is beaten.
		GameObject effects = Obj("GroupEnemyEffect");
		Image smokeLeft = Img("SmokeLeft", effects, false), smokeRight = Img("SmokeRight", effects, false);
		foreach (Image smoke in new[] { smokeLeft, smokeRight }) {
			smoke.gameObject.AddComponent<SmokeAnimation>();
			// Each smoke turns itself off 0.5 seconds into its clip through DisableSmokeAnimation.
			Clip(smoke.gameObject, 0.5f, "DisableSmokeAnimation");
		}
		// Index 0 is Enemyf and index 1 is Enemym, the order GamePlay receives them in.
		GameObject[] couple = Many(2, i => Img(i == 0 ? "Enemyf" : "Enemym", effects, false).gameObject);
		foreach (GameObject member in couple) {
			EnemyFlyAnimation flyAnimation = member.AddComponent<EnemyFlyAnimation>();
			flyAnimation.Enemy = enemy;
			flyAnimation.hpBarcontroller = hpBar;
			// Each member turns itself off 0.6 seconds into its clip.
			Clip(member, 0.6f, "DisableEnemyFlyAnimation");
		}

		// The skills' effects, buttons and cooldown covers.
		GameObject skillFire = Obj("SkillFire", null, false), skillUmbrenall = Obj("SkillUmbrenall", null, false);
		GameObject skillWind = Obj("SkillWind", null, false), skillEarthquake = Obj("SkillEarthquake", null, false);
		GameObject skillBomb = Obj("SkillBomb", null, false), skillFlash = Obj("SkillFlash", null, false);
		HandlerSkillBomb bomb = skillBomb.AddComponent<HandlerSkillBomb>();
		bomb.lstAnimator = earthquake;
		bomb.hpBarController = hpBar;
		// The bomb's clip fires EffectSkillBomb after 0.1 seconds; the flash's clip fires
		// CheckSkillFlash after one second.
		Clip(skillBomb, 0.1f, "EffectSkillBomb");
		skillFlash.AddComponent<HandlerSkillFlash>().hpBarController = hpBar;
		Clip(skillFlash, 1f, "CheckSkillFlash");
		Text[] windDamage = Many(4, i => Txt("DamageSkillWind" + i, skillWind, "", false));
		GameObject skillList = Obj("LstSkillObj");
		// Six covers and six texts, one per skill, in the order of skills.lstSkill.
		Image[] waitCovers = Many(6, i => Img("BgWaitTime" + i, skillList, false));
		Text[] waitTexts = Many(6, i => Txt("TxtWaitTime" + i, skillList, "", false));

		// The footer: four tabs with their panels, buttons, badges and backgrounds.
		GameObject footer = Obj("FooterTabs");
		GameObject[] tabs = Many(4, i => Obj("FooterTab" + i, footer));
		GameObject[] tabButtons = Many(4, i => Obj("FooterButton" + i, footer));
		// Badge i is a child of footer button i, so a badge shows only while its button is active.
		GameObject[] badges = Many(4, i => Img("NotificationBuy" + i, tabButtons[i], false).gameObject);
		GameObject[] tabBackgrounds = Many(4, i => Obj("BgTab" + i, footer, false));
		HandlerAnimationFooter footerHandler = Obj("HandlerAnimationFooter").AddComponent<HandlerAnimationFooter>();
		HandlerSkill skills = Obj("HandlerSkill").AddComponent<HandlerSkill>();

		// These root objects start inactive; HandlerEvent starts active.
		GameObject bgSwitchStage = Img("BgSwitchStage", null, false).gameObject;
		GameObject popupFirstOpen = Img("PopupFirstOpenGame", null, false).gameObject;
		Text txtPopupFirstOpen = Txt("TxtPopupFirstOpenGame", popupFirstOpen, "", false);
		GameObject logo = Img("Logo", null, false).gameObject;
		GameObject bonusButton = Img("BonusButton", null, false).gameObject;
		GameObject videoBonusButton = Img("VideoBonusButton", null, false).gameObject;
		GameObject handlerEvent = Obj("HandlerEvent");

		// The popup, with the enemy's two frames on its icon, and the tutorial hand.
		GameObject popupObj = Obj("PopupManager", null, false);
		PopupManager popup = popupObj.AddComponent<PopupManager>();
		popup.Message1 = Txt("Message1", popupObj);
		popup.Message2 = Txt("Message2", popupObj);
		popup.Icon = Img("Icon", popupObj);
		// The icon cycles through the same enemies arrays that GamePlay holds.
		HandlerAnimationEnemyB iconFrames = popup.Icon.gameObject.AddComponent<HandlerAnimationEnemyB>();
		iconFrames.Enemy = popup.Icon;
		iconFrames.LstEnemy = enemies;
		iconFrames.LstEnemyB = enemiesB;
		popup.TxtPopupTutorial = Txt("TxtPopupTutorial", popupObj);
		// The Tutorial object also serves as the tutorial hand: HandlerSkill gets it as Hand, and
		// its RectTransform becomes Tutorial.Handle and the footer's HandAnimation.
		GameObject tutorialObj = Img("Tutorial", null, false).gameObject;
		Tutorial tutorial = tutorialObj.AddComponent<Tutorial>();
		GameObject posTouch = Img("PosTouch", null, false).gameObject;

		GameObject objCoinDrop = Obj("ObjCoinDrop");
		GameObject adfurikunObj = Obj("Adfurikun");
		Adfurikun adfurikun = adfurikunObj.AddComponent<Adfurikun>();
		adfurikun.adfurikunMovie = adfurikunObj.AddComponent<AdfurikunMovieRewardUtility>();
		PurchaseManager purchase = Obj("PurchaseManager").AddComponent<PurchaseManager>();

		// The pool prefabs, kept out of the scene and inactive.
		DamageTapPoolObject damageTap = Obj("DamageTapPrefab", null, false).AddComponent<DamageTapPoolObject>();
		// The pool prefabs are inactive root objects, each with a Text component for the pooled
		// copies to show.
		damageTap.gameObject.AddComponent<Text>();
		// Names are numbered 1 to 3 so they match the three pool classes.
		GameObject[] comments = Many(3, i => { GameObject c = Obj("CommentPool" + (i + 1), null, false); c.AddComponent<Text>(); return c; });
		CommentPoolObject1 comment1 = comments[0].AddComponent<CommentPoolObject1>();
		CommentPoolObject2 comment2 = comments[1].AddComponent<CommentPoolObject2>();
		CommentPoolObject3 comment3 = comments[2].AddComponent<CommentPoolObject3>();
		// The three comment rows share x = 500 and are stacked 50 apart, at y = 200, 150 and 100.
		comment1.pos = new Vector3(500, 200, 0);
		comment2.pos = new Vector3(500, 150, 0);
		comment3.pos = new Vector3(500, 100, 0);
		GameObject coinDropObj = Obj("CoinDropPool", null, false);
		CoinDropPoolAnimation coinDrop = coinDropObj.AddComponent<CoinDropPoolAnimation>();
		// Five coin images are active children of the inactive pool object; LstCoin holds their
		// RectTransforms in the same order.
		coinDrop.lstCoinSprite = Many(5, i => Img("Coin" + i, coinDropObj));
		coinDrop.LstCoin = coinDrop.lstCoinSprite.Select(c => c.GetComponent<RectTransform>()).ToArray();
		coinDrop.lstY = Common.LstYCoinDropAnimation;
		// Eight equal step times of 0.15 seconds each.
		coinDrop.lstTime = Many(8, i => 0.15f);
		coinDrop.lstSpriteCoin = new[] { new Sprite("coin"), new Sprite("coin_ground") };
		coinDrop.Enemy = enemy;
		coinDrop.hpBarcontroller = hpBar;
		coinDrop.HanderSkill = skills;
		coinDrop.HandlerAnimationFooter = footerHandler;

		// Adfurikun gets the same pool, drop target and video button that GamePlay uses.
		adfurikun.CoinDropPool = coinDrop;
		adfurikun.ObjCoinDrop = objCoinDrop;
		adfurikun.VideoButton = videoBonusButton;

		skills.hpBarController = hpBar;
		skills.DamageTapPrefab = damageTap;
		skills.lstAnimator = earthquake;
		// This order fixes each skill's index into lstBgWaitTime and lstTxtWaitTime.
		skills.lstSkill = new[] { skillFire, skillUmbrenall, skillWind, skillEarthquake, skillBomb, skillFlash };
		skills.lstBgWaitTime = waitCovers;
		skills.lstTxtWaitTime = waitTexts;
		skills.lstSkillEarthQuake = earthquake;
		skills.lstDamageSkillWind = windDamage.Select(t => t.GetComponent<RectTransform>()).ToArray();
		skills.lstDamageSkillWindTxt = windDamage;
		skills.AnimationRain = Obj("AnimationRain", null, false);
		skills.Hand = tutorialObj;
		skills.PosTouch = posTouch;
		skills.Popupmanager = popupObj;

		tutorial.Handle = tutorialObj.GetComponent<RectTransform>();
		// Each of the first two paths returns to its starting point; the third has four points and
		// ends at (-200, 200) after returning.
		tutorial.lstPosHandleTut1 = new[] { new Vector3(0, -400, 0), new Vector3(200, -300, 0), new Vector3(0, -400, 0) };
		tutorial.lstPosHandleTut2 = new[] { new Vector3(0, -400, 0), new Vector3(200, -200, 0), new Vector3(0, -400, 0) };
		tutorial.lstPosHandleTut3 = new[] { new Vector3(-100, -400, 0), new Vector3(200, -300, 0), new Vector3(-100, -400, 0), new Vector3(-200, 200, 0) };
		tutorial.PopupManager = popup;
		tutorial.HandlerAnimationFooter = footerHandler;
		tutorial.HandlerSkill = skills;
		tutorial.PosTouch = posTouch.GetComponent<RectTransform>();

		// f is a shorter alias for the same handler.
		HandlerAnimationFooter f = footerHandler;
		f.Ground = scenery[0];
		f.TreeNear = scenery[1];
		f.TreeFar = scenery[2];
		f.Castle = scenery[3];
		f.BlueSky = scenery[4];
		f.Mountain = scenery[5];
		f.Enemy = enemy;
		f.lstGodObj = godObj;
		f.lstFooterTabs = tabs;
		f.lstHandlerEvent = new[] { handlerEvent };
		f.lstCheerleader = crowd.Select(c => c.gameObject).ToArray();
		f.lstGod = gods;
		f.lstBgTabs = tabBackgrounds;
		// Tab 0 holds the helper and god rows, tab 1 the skills, tab 2 the items and tab 3 the
		// settings and purchase buttons.
		f.LevelMan = Txt("LevelMan", tabs[0]);
		f.InfoDamageMan = Txt("InfoDamageMan", tabs[0]);
		f.CoinMan = Txt("CoinMan", tabs[0]);
		f.BtnUpgradeMan = Img("BtnUpgradeMan", tabs[0]);
		f.lstLevelGod = Many(8, i => Txt("LevelGod" + i, tabs[0]));
		f.lstInfoDamageGod = Many(8, i => Txt("InfoDamageGod" + i, tabs[0]));
		f.lstCoinGod = Many(8, i => Txt("CoinGod" + i, tabs[0]));
		f.lstBtnUpgradeGod = Many(8, i => Img("BtnUpgradeGod" + i, tabs[0]));
		f.lstLevelSkill = Many(6, i => Txt("LevelSkill" + i, tabs[1]));
		f.lstCoinSkill = Many(6, i => Txt("CoinSkill" + i, tabs[1]));
		f.lstBtnUpgradeSkill = Many(6, i => Img("BtnUpgradeSkill" + i, tabs[1]));
		f.lstLevelItem = Many(8, i => Txt("LevelItem" + i, tabs[2]));
		f.lstInfoDamageItem = Many(8, i => Txt("InfoDamageItem" + i, tabs[2]));
		f.lstCoinItem = Many(8, i => Txt("CoinItem" + i, tabs[2]));
		f.lstBtnBuyItem = Many(8, i => Img("BtnBuyItem" + i, tabs[2]));
		f.CoinNotification = Img("CoinNotification", tabs[3]);
		f.BGM = Img("BGM", tabs[3]);
		f.SE = Img("SE", tabs[3]);
		f.Comment = Img("Comment", tabs[3]);
		f.X2Tap = Img("X2Tap", tabs[3]);
		f.AutoX10Tap = Img("AutoX10Tap", tabs[3]);
		f.RestorePurchase = Img("RestorePurchase", tabs[3]);
		f.lstFooterButton = tabButtons;
		f.SkillFire = skillFire;
		f.SkillWind = skillWind;
		f.SkillBomb = skillBomb;
		f.SkillUmbrenall = skillUmbrenall;
		f.SkillFlash = skillFlash;
		f.lstButtonBuyMan = buyButton;
		f.lstButtonBuyMan1 = buyButton;
		f.lstBgWaitTime = waitCovers.Select(c => c.gameObject).ToArray();
		f.lstNotificationBuy = badges;
		// This is the same array instance as the tutorial's first path.
		f.lstPosHand = tutorial.lstPosHandleTut1;
		f.HandAnimation = tutorial.Handle;
		f.Popupmanager = popup;
		f.LstCoinDropAnimation = coinDropObj.GetComponent<RectTransform>();
		f.CoinDropAnimation = coinDrop;
		f.lstStageButton = stageButton;

		// PurchaseManager drives the same images that sit in footer tab 3.
		purchase.X2Tap = f.X2Tap;
		purchase.AutoX10Tap = f.AutoX10Tap;
		purchase.RestorePurchaseBtn = f.RestorePurchase;
		purchase.ButtonEnable = stageButton[1];

		// GamePlay shares the movie component held by the Adfurikun object.
		game.adfurikunMovie = adfurikun.adfurikunMovie;
		game.DamageTapPrefab = damageTap;
		game.CommentPool1 = comment1;
		game.CommentPool2 = comment2;
		game.CommentPool3 = comment3;
		game.CoinDropPool = coinDrop;
		game.ObjCoinDrop = objCoinDrop;
		game.LstSpriteEnemy = enemies;
		game.LstEnemyB = enemiesB;
		game.lstNameEnemy = names;
		game.HpBarController = hpBar;
		game.HandlerAnimationFooter = footerHandler;
		game.HandlerSkill = skills;
		game.Enemy = enemy;
		game.SmokeLeft = smokeLeft;
		game.SmokeRight = smokeRight;
		game.Enemyf = couple[0];
		game.Enemym = couple[1];
		game.TxtCurrentLevel = currentLevel;
		game.Skillfire = skillFire;
		game.SkillWind = skillWind;
		game.lstSkillEarthquake = earthquake.Select(a => a.gameObject).ToArray();
		game.SkillFlash = skillFlash;
		game.SkillBomb = skillBomb;
		game.SkillUmbrenall = skillUmbrenall;
		game.lstAnimatorMan = crowdAnimators;
		game.lstImageMan = crowd;
		game.lstSpriteMan = Many(15, i => new Sprite("man_" + i));
		game.lstEffectOfMan = crowdEffects;
		game.GroupEnemyEffect = effects;
		// BgSwitchStage was created by Img, so it carries the Image that is fetched here.
		game.BgSwitchStage = bgSwitchStage.GetComponent<Image>();
		game.Popupmanager = popup;
		game.FooterTabs = footer;
		game.PopupFirstOpenGame = popupFirstOpen;
		game.TxtPopupFirstOpenGame = txtPopupFirstOpen;
		game.BonusButton = bonusButton;
		game.VideoBonusButton = videoBonusButton;
		game.Logo = logo;
		game.HeaderInfoObj = headerObj;
		game.HpInfoObj = hpInfo;
		game.LstSkillObj = skillList;
	}
}
