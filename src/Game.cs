using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Runtime.InteropServices;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class Game : MonoBehaviour
{
	const string PROJECT_NAME = "PHARAOH SLOTS";
	const string PROJECT_ID = "pharaoh";
	const string PROJECT_VERSION = "1.0";
	const string COMMON_FONT = "Fonts/Rambla-Bold";
	const string NUMBER_FONT = "Fonts/Digital-7MonoA";
	const string APPLE_ID = "YOUR_APPLE_ID";
	const string APP_ID = "com.fenvonix.pharaoh";
	const string CROSS_URL = "http://cross.zensavik.example/cross/?title=pharaoh";
	const string REVIEW_URL_IOS = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=" + APPLE_ID + "&pageNumber=0&sortOrdering=2&type=Purple+Software&mt=8";
	const string REVIEW_URL_ANDROID = "market://details?id=" + APP_ID;

	const string FACEBOOK_URL = "http://www.facebook.com/midalio";
	const string DEVELOPER_URL_IOS = "itms-apps://itunes.com/apps/fenvonix";
	const string DEVELOPER_URL_ANDROID = "market://search?q=pub:Luna Valley";

	const int HOURLY_REWARD = 50;
	const int DAILY_REWARD = 250;
	const int AD_REWARD = 20;
	const int REEL_COUNT = 3;

	float S_WIDTH;
	float S_HEIGHT;
	float W_WIDTH;
	float W_HEIGHT;

	bool isTouch;
	float touchPosX;
	float touchPosY;
	float touchPosX0;
	float touchPosY0;
	float touchWorldX0;
	float touchWorldX;

	bool isMovingX;

	public AudioClip buttonSound, stopSound;
	public AudioClip[] winSound;
	public AudioClip loseSound;
	public AudioClip[] adjustSound;
	public AudioClip creditSound;
	public AudioClip[] reelSound;

	AudioSource audioSource;
	AudioSource reelSource;

	GameObject gameView;
	GameObject freeView;
	GameObject infoView;
	GameObject bannerView;

	GameObject show;

	bool isSound;
	bool isNoAD;
	bool isReview;
	bool isSpinning;
	bool isFreeView;
	bool isInfoView;
	bool isRunEffect;

	float timerEffect;
	int play_count;
	int lucky_timer;

	GameObject creditNumber;
	GameObject creditNumber_free;
	GameObject winNumber;
	GameObject betNumber;

	GameObject freeCredit;

	DateTime hourly, daily, ad;
	long ticks;
	Text hourlyText;
	Text dailyText;
	Text adText;
	Text hourlyGetText;
	Text dailyGetText;
	Text adWatchText;

	bool isHourly;
	bool isDaily;
	bool isAdAvailable;
	bool isAdTimed;

	int credit;
	int bet;
	int win;
	int win_type;

	int[][] reel;
	int[] reel_index;
	int[] reel_item;
	int[] reel_win;
	int[] reel_adjust;
	int[] reel_status;

	string bannerLink;
	bool isBanner;

	[DllImport("__Internal")]
	public static extern void _ShowAlertView(string title, string message, string buttonOKText);

	[DllImport("__Internal")]
	public static extern void _ShowConfirmView(string title, string message, string buttonNoText, string buttonYesText);

	[DllImport("__Internal")]
	static extern void _InAppInit();
	[DllImport("__Internal")]
	static extern void _BuyItem(string strProductId);
	[DllImport("__Internal")]
	static extern void _RestoreCompletedTransactions();
		
	[SerializeField]
	private string iosGameId;
	[SerializeField]
	private string androidGameId;
	[SerializeField]
	private bool enableTestMode;

	string[] achievementID = new string[]{"ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_3", "ACHIEVEMENT_ID_4", "ACHIEVEMENT_ID_5"};

	// Use this for initialization
	void Awake ()
	{
		Physics.gravity = new Vector3(0f, 0f, 0f);
		S_WIDTH = Screen.width;
		S_HEIGHT = Screen.height;
		Camera.main.orthographicSize = 568f;
		W_WIDTH = 1136f * (S_WIDTH / S_HEIGHT);
		W_HEIGHT = 1136f;
		Application.targetFrameRate = 60;
		if (S_HEIGHT > 1000.0f) {
			Time.fixedDeltaTime = 0.005f;
		} else {
			Time.fixedDeltaTime = 0.005f;
		}
		audioSource = gameObject.AddComponent<AudioSource> ();
		audioSource.playOnAwake = false;

		reelSource = gameObject.AddComponent<AudioSource> ();
		reelSource.playOnAwake = false;
		reelSource.volume = 0.5f;
		reelSource.loop = true;
		reelSource.clip = reelSound[0];

		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate(HandleAuthenticated);
	}

	// Use this for initialization
	void Start ()
	{
		isSound = bool.Parse(SecurityPlayerPrefs.GetString("isSound", "True"));
		isReview = bool.Parse(SecurityPlayerPrefs.GetString("isReview", "False"));
		isNoAD = false;

		hourly = DateTime.Parse(SecurityPlayerPrefs.GetString("hourly", DateTime.UtcNow.AddMinutes(10).ToString()));
		daily = DateTime.Parse(SecurityPlayerPrefs.GetString("daily", DateTime.UtcNow.AddHours(1).ToString()));
		ad = DateTime.Parse(SecurityPlayerPrefs.GetString("ad", DateTime.UtcNow.ToString()));

		SecurityPlayerPrefs.SetString("hourly", hourly.ToString());
		SecurityPlayerPrefs.SetString("daily", daily.ToString());
		SecurityPlayerPrefs.SetString("ad", ad.ToString());

		play_count = SecurityPlayerPrefs.GetInt("PlayCount",0);
		credit = SecurityPlayerPrefs.GetInt("Credit",300);
		bet = SecurityPlayerPrefs.GetInt("Bet",1);

		win = 0;

		lucky_timer = 0;

		isSpinning = false;

		isRunEffect = false;
		timerEffect = 0.0f;

		string[] pos_arr = SecurityPlayerPrefs.GetString("Reel","0|0|0").Split('|');

		Debug.Log("reel_position: "+pos_arr[0]+","+pos_arr[1]+","+pos_arr[2]);

		win_type = 0;
		reel = new int[REEL_COUNT][];

		reel[0] = new int[]{1, 0, 6, 0, 41, 0, 50, 0, 32, 0, 2, 0, 52, 0, 2, 0, 31, 0, 40, 0, 51, 0, 30, 0, 2, 0, 42, 0, 6, 0};
		reel[1] = new int[]{1, 0, 52, 0, 30, 0, 41, 0, 2, 0, 6, 0, 40, 0, 51, 0, 32, 0, 2, 0, 42, 0, 2, 0, 31, 0, 6, 0,  50, 0};
		reel[2] = new int[]{1, 0, 41, 0, 2, 0, 6, 0, 30, 0, 51, 0, 40, 0, 32, 0, 2, 0, 52, 0, 6, 0, 31, 0, 50, 0,  42, 0, 2, 0};

		reel_index = new int[REEL_COUNT];
		reel_index[0] = int.Parse(pos_arr[0]);
		reel_index[1] = int.Parse(pos_arr[1]);
		reel_index[2] = int.Parse(pos_arr[2]);

		reel_status = new int[REEL_COUNT];
		reel_item   = new int[REEL_COUNT];
		reel_win    = new int[REEL_COUNT];
		reel_adjust = new int[REEL_COUNT];

		gameView = GameObject.Find("GameView");
		freeView = GameObject.Find("FreeView");
		infoView = GameObject.Find("InfoView");
		bannerView = GameObject.Find("BannerView");

		initFreeView();
		initInfoView();
		initGameView();

		if (play_count > 0) {
			StartCoroutine (wwwBannerInfo ());
		}

		var appId = androidGameId;
        #if UNITY_IPHONE
            appId = iosGameId;
        #endif
		Advertisement.Initialize (appId, enableTestMode);
	}

	private void HandleAuthenticated(bool success)
	{
		Debug.Log("HandleAuthenticated: " + success);
	}

	private void HandleAchievement(bool success)
	{
		Debug.Log("AchievementReport: " + (success ? "Success" : "Fail"));
	}

	void initFreeView() {
		GameObject blackView = new GameObject();
		Image image = blackView.AddComponent<Image>();
		image.canvasRenderer.SetColor(new Color(0f, 0f, 0f, 0.5f));
		RectTransform rt = blackView.GetComponent<RectTransform>();
		rt.offsetMin = new Vector2(-W_WIDTH/2, -W_HEIGHT/2);
		rt.offsetMax = new Vector2(W_WIDTH/2, W_HEIGHT/2);
		blackView.transform.SetParent(freeView.transform, false);
		blackView.transform.localPosition = new Vector3(0f, 0f, 0f);

		GameObject objPopup = new GameObject();
		objPopup.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/popup_freecredits");
		objPopup.GetComponent<Image>().SetNativeSize();
		objPopup.transform.SetParent(blackView.transform, false);
		objPopup.transform.localPosition = Vector3.zero;

		GameObject objClose = new GameObject();
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_close");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(closeFreeCredits);
		objClose.transform.SetParent(blackView.transform, false);
		objClose.transform.localPosition = new Vector3 (objPopup.GetComponent<RectTransform>().rect.size.x/2, objPopup.GetComponent<RectTransform>().rect.size.y/2 - 60, 0);

		GameObject objCredit = new GameObject();
		objCredit.AddComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/number_bg_l");
		objCredit.GetComponent<Image>().SetNativeSize();
		objCredit.transform.SetParent(objPopup.transform, false);
		objCredit.transform.localPosition = new Vector3(0, 250, 0);

		creditNumber_free = new GameObject();
		creditNumber_free.AddComponent<Text>();
		creditNumber_free.GetComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		creditNumber_free.GetComponent<Text>().text = "";
		creditNumber_free.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		creditNumber_free.GetComponent<Text>().color = Color.red;
		creditNumber_free.GetComponent<Text>().fontSize = 45;
		creditNumber_free.AddComponent<Number>().SetNumber(credit);
		creditNumber_free.GetComponent<Number>().SetAudio(audioSource, creditSound);
		creditNumber_free.AddComponent<Outline>().effectColor = new Color(150f/255f, 0f/255f, 0f/255f);
		creditNumber_free.GetComponent<RectTransform>().offsetMax = new Vector2(105, 50);
		creditNumber_free.GetComponent<RectTransform>().offsetMin = new Vector2(-105, -50);
		creditNumber_free.transform.SetParent(objCredit.transform, false);
		creditNumber_free.transform.localPosition = new Vector3(0, 5, 0);

		GameObject objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "CURRENT CREDITS";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 25;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(100, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-100, -50);
		objTitle.transform.SetParent(objCredit.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 42, 0);

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Collect free " + HOURLY_REWARD + " CREDITS every hour!";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 30;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(250, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-250, -50);
		objTitle.transform.SetParent(objPopup.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 140, 0);

		objClose = new GameObject("HourlyObject");
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_blue");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(getHourly);
		objClose.transform.localPosition = new Vector3(0, 60, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		ticks = DateTime.UtcNow.Ticks;

		objTitle = new GameObject();
		hourlyText = objTitle.AddComponent<Text>();
		hourlyText.font = (Font)Resources.Load(NUMBER_FONT);
		hourlyText.text = new TimeSpan(hourly.Ticks - ticks).ToString().Substring(0,8);
		hourlyText.alignment = TextAnchor.MiddleCenter;
		hourlyText.color = new Color(100f/255f, 90f/255f, 90f/255f);
		hourlyText.fontSize = 40;
		objTitle.AddComponent<Outline>().effectColor = new Color(100f/255f, 90f/255f, 90f/255f, 0.3f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 5, 0);

		objTitle = new GameObject();
		hourlyGetText = objTitle.AddComponent<Text>();
		hourlyGetText.font = (Font)Resources.Load(COMMON_FONT);
		hourlyGetText.text = "Get " + HOURLY_REWARD + " Credits";
		hourlyGetText.alignment = TextAnchor.MiddleCenter;
		hourlyGetText.color = Color.white;
		hourlyGetText.fontSize = 35;
		objTitle.AddComponent<Outline>().effectColor = Color.black;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 0, 0);

		if (hourly.Ticks < ticks) {
			isHourly = true;
			hourlyText.enabled = false;
			hourlyGetText.enabled = true;
		}
		else {
			isHourly = false;
			hourlyText.enabled = true;
			hourlyGetText.enabled = false;
			objClose.GetComponent<Button>().interactable = false;
		}

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Collect free " + DAILY_REWARD + " CREDITS every day!";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 30;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(250, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-250, -50);
		objTitle.transform.SetParent(objPopup.transform, false);
		objTitle.transform.localPosition = new Vector3(0, -40, 0);

		objClose = new GameObject("DailyObject");
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_blue");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(getDaily);
		objClose.transform.localPosition = new Vector3(0, -120, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		Debug.Log("isDaily: "+isDaily.ToString());

		objTitle = new GameObject();
		dailyText = objTitle.AddComponent<Text>();
		dailyText.font = (Font)Resources.Load(NUMBER_FONT);
		dailyText.text = new TimeSpan(daily.Ticks - ticks).ToString().Substring(0,8);
		dailyText.alignment = TextAnchor.MiddleCenter;
		dailyText.color = new Color(100f/255f, 90f/255f, 90f/255f);
		dailyText.fontSize = 40;
		objTitle.AddComponent<Outline>().effectColor = new Color(100f/255f, 90f/255f, 90f/255f, 0.3f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 5, 0);

		objTitle = new GameObject();
		dailyGetText = objTitle.AddComponent<Text>();
		dailyGetText.font = (Font)Resources.Load(COMMON_FONT);
		dailyGetText.text = "Get " + DAILY_REWARD + " Credits";
		dailyGetText.alignment = TextAnchor.MiddleCenter;
		dailyGetText.color = Color.white;
		dailyGetText.fontSize = 35;
		objTitle.AddComponent<Outline>().effectColor = Color.black;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 0, 0);

		if (daily.Ticks < ticks) {
			isDaily = true;
			dailyText.enabled = false;
			dailyGetText.enabled = true;
		}
		else {
			isDaily = false;
			dailyText.enabled = true;
			dailyGetText.enabled = false;
			objClose.GetComponent<Button>().interactable = false;
		}

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Watch a Video ad\nand get free " + AD_REWARD + " CREDITS!";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 30;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objPopup.transform, false);
		objTitle.transform.localPosition = new Vector3(0, -230, 0);

		objClose = new GameObject("RewardAds");
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_green");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(onRewardAds);
		objClose.transform.localPosition = new Vector3(0, -320, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		objTitle = new GameObject();
		adText = objTitle.AddComponent<Text>();
		adText.font = (Font)Resources.Load(COMMON_FONT);
		adText.text = "Next Ad in " + new TimeSpan(ad.Ticks - ticks).ToString().Substring(3,5);
		adText.alignment = TextAnchor.MiddleLeft;
		adText.color = new Color(100f/255f, 90f/255f, 90f/255f);
		adText.fontSize = 35;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(130, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-130, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 5, 0);

		Debug.Log("ad: " + new TimeSpan(ad.Ticks - ticks).ToString());

		objTitle = new GameObject();
		adWatchText = objTitle.AddComponent<Text>();
		adWatchText.font = (Font)Resources.Load(COMMON_FONT);
		adWatchText.text = "WATCH AD & GET " + AD_REWARD;
		adWatchText.alignment = TextAnchor.MiddleCenter;
		adWatchText.color = Color.white;
		adWatchText.fontSize = 35;
		objTitle.AddComponent<Outline>().effectColor = Color.black;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 0, 0);

		if (ad.Ticks < ticks) {
			isAdTimed = true;
			adText.enabled = false;
			adWatchText.enabled = true;
			objClose.GetComponent<Button>().interactable = true;
		}
		else {
			isAdTimed = false;
			adText.enabled = true;
			adWatchText.enabled = false;
			objClose.GetComponent<Button>().interactable = false;
		}

		freeView.transform.localPosition = new Vector3(-W_WIDTH, 0);
		isFreeView = false;
	}

	void initInfoView() {
		GameObject blackView = new GameObject();
		Image image = blackView.AddComponent<Image>();
		image.canvasRenderer.SetColor(new Color(0f, 0f, 0f, 0.5f));
		RectTransform rt = blackView.GetComponent<RectTransform>();
		rt.offsetMin = new Vector2(-W_WIDTH/2, -W_HEIGHT/2);
		rt.offsetMax = new Vector2(W_WIDTH/2, W_HEIGHT/2);
		blackView.transform.SetParent(infoView.transform, false);
		blackView.transform.localPosition = new Vector3(0f, 0f, 0f);

		GameObject objPopup = new GameObject();
		objPopup.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/popup_empty");
		objPopup.GetComponent<Image>().SetNativeSize();
		objPopup.transform.SetParent(blackView.transform, false);
		objPopup.transform.localPosition = Vector3.zero;

		GameObject objClose = new GameObject();
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_close");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(closeSetting);
		objClose.transform.SetParent(blackView.transform, false);
		objClose.transform.localPosition = new Vector3 (objPopup.GetComponent<RectTransform>().rect.size.x/2, objPopup.GetComponent<RectTransform>().rect.size.y/2, 0);

		GameObject objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Check your Achievements!";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 30;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(250, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-250, -50);
		objTitle.transform.SetParent(objPopup.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 275, 0);

		objClose = new GameObject();
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_blue");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(onAchievement);
		objClose.transform.localPosition = new Vector3(0, 210, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Achievements";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().color = Color.white;
		objTitle.GetComponent<Text>().fontSize = 35;
		objTitle.AddComponent<Outline>().effectColor = Color.black;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 0, 0);

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Check your Total Wins and Rank!";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 30;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(250, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-250, -50);
		objTitle.transform.SetParent(objPopup.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 115, 0);

		objClose = new GameObject();
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_blue");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(onLeaderBoard);
		objClose.transform.localPosition = new Vector3(0, 50, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Leaderboard";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().color = Color.white;
		objTitle.GetComponent<Text>().fontSize = 35;
		objTitle.AddComponent<Outline>().effectColor = Color.black;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 0, 0);

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Are your enjoying 'PHARAOH SLOTS'? Please rate and review 'PHARAOH SLOTS'!";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().fontSize = 30;
		objTitle.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f);
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(250, 100);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-250, -100);
		objTitle.transform.SetParent(objPopup.transform, false);
		objTitle.transform.localPosition = new Vector3(0, -80, 0);

		for(int i=0;i<5;i++){
			GameObject objStatus = new GameObject();
			objStatus.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/star");
			objStatus.GetComponent<Image>().SetNativeSize();
			objStatus.transform.localPosition = new Vector3((2-i)*50, -160, 0);
			objStatus.transform.SetParent(objPopup.transform, false);
		}

		objClose = new GameObject();
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bt_green");
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(onReview);
		objClose.transform.localPosition = new Vector3(0, -230, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		objTitle = new GameObject();
		objTitle.AddComponent<Text>();
		objTitle.GetComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		objTitle.GetComponent<Text>().text = "Write Review";
		objTitle.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		objTitle.GetComponent<Text>().color = Color.white;
		objTitle.GetComponent<Text>().fontSize = 35;
		objTitle.AddComponent<Outline>().effectColor = Color.black;
		objTitle.GetComponent<RectTransform>().offsetMax = new Vector2(200, 50);
		objTitle.GetComponent<RectTransform>().offsetMin = new Vector2(-200, -50);
		objTitle.transform.SetParent(objClose.transform, false);
		objTitle.transform.localPosition = new Vector3(0, 0, 0);

		objClose = new GameObject("soundButton_inner");
		objClose.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/Main/bt_sound_" + (isSound ? "on" : "off"));
		objClose.GetComponent<Image>().SetNativeSize();
		objClose.AddComponent<Button>().image = objClose.GetComponent<Image>();
		objClose.GetComponent<Button>().onClick.AddListener(onChangeSoundSetting);
		objClose.transform.localPosition = new Vector3(-objPopup.GetComponent<RectTransform>().rect.size.x/2 + 60, objPopup.GetComponent<RectTransform>().rect.size.y/2 - 60, 0);
		objClose.transform.SetParent(objPopup.transform, false);

		infoView.transform.localPosition = new Vector3(W_WIDTH, 0);
		isInfoView = false;
	}


	void initGameView() {
		GameObject goParentRoot = new GameObject();
		Image image = goParentRoot.AddComponent<Image>();
		image.canvasRenderer.SetColor(new Color(0f, 0f, 0f, 0f));
		RectTransform rtParentRoot = goParentRoot.GetComponent<RectTransform>();
		rtParentRoot.offsetMin = new Vector2(-W_WIDTH/2, -W_HEIGHT/2);
		rtParentRoot.offsetMax = new Vector2(W_WIDTH/2, W_HEIGHT/2);
		goParentRoot.transform.SetParent(gameView.transform, false);
		goParentRoot.transform.localPosition = new Vector3(0,0,0);
		
		GameObject goParentMainBg = new GameObject();
		goParentMainBg.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/bg");
		goParentMainBg.GetComponent<Image>().SetNativeSize();
		goParentMainBg.transform.SetParent(goParentRoot.transform, false);
		goParentMainBg.transform.localPosition = new Vector3(0f, 0f, 0f);

		GameObject goButtonInfo = new GameObject();
		Button btButtonInfo = goButtonInfo.AddComponent<Button>();
		Image imageBtButtonInfo = goButtonInfo.AddComponent<Image>();
		imageBtButtonInfo.sprite = Resources.Load<Sprite>("Images/bt_setting");
		imageBtButtonInfo.SetNativeSize();
		btButtonInfo.image = imageBtButtonInfo;
		goButtonInfo.transform.localPosition = new Vector3(W_WIDTH / 2 - 35, W_HEIGHT / 2 - 35, 0f);
		goButtonInfo.transform.SetParent(goParentMainBg.transform, false);
		btButtonInfo.onClick.AddListener(onSetting);

		GameObject goButtonSound = new GameObject("soundButton");
		Button btButtonSound = goButtonSound.AddComponent<Button>();
		Image imageBtButtonSound = goButtonSound.AddComponent<Image>();
		imageBtButtonSound.sprite = Resources.Load<Sprite>("Images/Main/bt_sound_" + (isSound ? "on" : "off"));
		imageBtButtonSound.SetNativeSize();
		btButtonSound.image = imageBtButtonSound;
		goButtonSound.transform.localPosition = new Vector3(-W_WIDTH / 2 + 35, W_HEIGHT / 2 - 35, 0f);
		goButtonSound.transform.SetParent(goParentMainBg.transform, false);
		btButtonSound.onClick.AddListener(onChangeSoundSetting);

		GameObject goReel = new GameObject();
		goReel.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/box");
		goReel.GetComponent<Image>().SetNativeSize();
		goReel.GetComponent<Image>().color = new Color(41f/255f, 47f/255f, 0f);
		goReel.transform.SetParent(goParentMainBg.transform, false);
		goReel.transform.localPosition = new Vector3(0, -90, 0);

		for (int i = 0; i < REEL_COUNT; i++) {
			GameObject goReelPanel = new GameObject("Panel");
			goReelPanel.AddComponent<Mask>().showMaskGraphic = true;
			goReelPanel.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/reel");
			goReelPanel.GetComponent<Image>().SetNativeSize();
			goReelPanel.transform.SetParent(goReel.transform, false);
			goReelPanel.transform.localPosition = new Vector3((i-1)*200, 0, 0);

			GameObject goReelRoll = new GameObject("Reel_"+i);
			goReelRoll.AddComponent<Reel>().initReel(i, reel[i], reel_index[i]);
			goReelRoll.AddComponent<RectTransform>().offsetMax = new Vector2 (100, 100);
			goReelRoll.GetComponent<RectTransform>().offsetMin = new Vector2 (-100, -100);
			goReelRoll.transform.SetParent(goReelPanel.transform, false);
			goReelRoll.transform.localPosition = new Vector3(0, 0, 0);
		}

		for (int i = 0; i < REEL_COUNT; i++) {
			GameObject goReelCover = new GameObject("ReelCover_"+i);
			goReelCover.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/reel_cover");
			goReelCover.GetComponent<Image>().SetNativeSize();
			goReelCover.GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
			goReelCover.AddComponent<Effect>();
			goReelCover.transform.SetParent(goReel.transform, false);
			goReelCover.transform.localPosition = new Vector3((i-1)*200, 0, 0);
		}
		

		GameObject goReelLine = new GameObject();
		goReelLine.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/line_0");
		goReelLine.GetComponent<Image>().SetNativeSize();
		goReelLine.transform.SetParent(goParentMainBg.transform, false);
		goReelLine.transform.localPosition = new Vector3(0, -90, 0);

		GameObject goStatusBg;

		goStatusBg = new GameObject();
		goStatusBg.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/number_bg_s");
		goStatusBg.GetComponent<Image>().SetNativeSize();
		goStatusBg.transform.SetParent(goParentMainBg.transform, false);
		goStatusBg.transform.localPosition = new Vector3(240, -295, 0);

		GameObject goAlpha = new GameObject();
		goAlpha.AddComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		goAlpha.GetComponent<Text>().text = "8";
		goAlpha.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		goAlpha.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f, 0.5f);
		goAlpha.GetComponent<Text>().fontSize = 45;
		goAlpha.GetComponent<RectTransform>().offsetMax = new Vector2(20, 50);
		goAlpha.GetComponent<RectTransform>().offsetMin = new Vector2(-20, -50);
		goAlpha.transform.SetParent(goStatusBg.transform, false);
		goAlpha.transform.localPosition = new Vector3(0, 5, 0);

		betNumber = new GameObject();
		betNumber.AddComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		betNumber.GetComponent<Text>().text = "" + bet;
		betNumber.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		betNumber.GetComponent<Text>().color = Color.red;
		betNumber.GetComponent<Text>().fontSize = 45;
		betNumber.AddComponent<Outline>().effectColor = new Color(150f/255f, 0f/255f, 0f/255f);
		betNumber.GetComponent<RectTransform>().offsetMax = new Vector2(20, 50);
		betNumber.GetComponent<RectTransform>().offsetMin = new Vector2(-20, -50);
		betNumber.transform.SetParent(goStatusBg.transform, false);
		betNumber.transform.localPosition = new Vector3(0, 5, 0);

		goAlpha = new GameObject();
		goAlpha.AddComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		goAlpha.GetComponent<Text>().text = "BET";
		goAlpha.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		goAlpha.GetComponent<Text>().fontSize = 25;
		goAlpha.GetComponent<RectTransform>().offsetMax = new Vector2(100, 50);
		goAlpha.GetComponent<RectTransform>().offsetMin = new Vector2(-100, -50);
		goAlpha.transform.SetParent(goStatusBg.transform, false);
		goAlpha.transform.localPosition = new Vector3(0, 40, 0);

		goStatusBg = new GameObject();
		goStatusBg.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/number_bg_m");
		goStatusBg.GetComponent<Image>().SetNativeSize();
		goStatusBg.transform.SetParent(goParentMainBg.transform, false);
		goStatusBg.transform.localPosition = new Vector3(90, -295, 0);

		Debug.Log("Win: "+win);
		goAlpha = new GameObject();
		goAlpha.AddComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		goAlpha.GetComponent<Text>().text = "8,888";
		goAlpha.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		goAlpha.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f, 0.5f);
		goAlpha.GetComponent<Text>().fontSize = 45;
		goAlpha.GetComponent<RectTransform>().offsetMax = new Vector2(50, 50);
		goAlpha.GetComponent<RectTransform>().offsetMin = new Vector2(-50, -50);
		goAlpha.transform.SetParent(goStatusBg.transform, false);
		goAlpha.transform.localPosition = new Vector3(0, 5, 0);


		winNumber = new GameObject();
		winNumber.AddComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		winNumber.GetComponent<Text>().text = "" + string.Format("{0:#,###0}", win);
		winNumber.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		winNumber.GetComponent<Text>().color = Color.red;
		winNumber.GetComponent<Text>().fontSize = 45;
		winNumber.AddComponent<Outline>().effectColor = new Color(150f/255f, 0f/255f, 0f/255f);
		winNumber.GetComponent<RectTransform>().offsetMax = new Vector2(50, 50);
		winNumber.GetComponent<RectTransform>().offsetMin = new Vector2(-50, -50);
		winNumber.transform.SetParent(goStatusBg.transform, false);
		winNumber.transform.localPosition = new Vector3(0, 5, 0);

		goAlpha = new GameObject();
		goAlpha.AddComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		goAlpha.GetComponent<Text>().text = "WINNINGS";
		goAlpha.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		goAlpha.GetComponent<Text>().fontSize = 25;
		goAlpha.GetComponent<RectTransform>().offsetMax = new Vector2(100, 50);
		goAlpha.GetComponent<RectTransform>().offsetMin = new Vector2(-100, -50);
		goAlpha.transform.SetParent(goStatusBg.transform, false);
		goAlpha.transform.localPosition = new Vector3(0, 40, 0);

		goStatusBg = new GameObject();
		goStatusBg.AddComponent<Image>().sprite = Resources.Load<Sprite> ("Images/number_bg_l");
		goStatusBg.GetComponent<Image>().SetNativeSize();
		goStatusBg.transform.SetParent(goParentMainBg.transform, false);
		goStatusBg.transform.localPosition = new Vector3(-150, -295, 0);

		Debug.Log("Credit: "+credit);
		goAlpha = new GameObject();
		goAlpha.AddComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		goAlpha.GetComponent<Text>().text = "888,888,888";
		goAlpha.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		goAlpha.GetComponent<Text>().color = new Color(100f/255f, 90f/255f, 90f/255f, 0.5f);
		goAlpha.GetComponent<Text>().fontSize = 45;
		goAlpha.GetComponent<RectTransform>().offsetMax = new Vector2(105, 50);
		goAlpha.GetComponent<RectTransform>().offsetMin = new Vector2(-105, -50);
		goAlpha.transform.SetParent(goStatusBg.transform, false);
		goAlpha.transform.localPosition = new Vector3(0, 5, 0);

		creditNumber = new GameObject();
		creditNumber.AddComponent<Text>();
		creditNumber.GetComponent<Text>().font = (Font)Resources.Load(NUMBER_FONT);
		creditNumber.GetComponent<Text>().text = "";
		creditNumber.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		creditNumber.GetComponent<Text>().color = Color.red;
		creditNumber.GetComponent<Text>().fontSize = 45;
		creditNumber.AddComponent<Number>().SetNumber(credit);
		creditNumber.GetComponent<Number>().SetAudio(audioSource, creditSound);
		creditNumber.AddComponent<Outline>().effectColor = new Color(150f/255f, 0f/255f, 0f/255f);
		creditNumber.GetComponent<RectTransform>().offsetMax = new Vector2(105, 50);
		creditNumber.GetComponent<RectTransform>().offsetMin = new Vector2(-105, -50);
		creditNumber.transform.SetParent(goStatusBg.transform, false);
		creditNumber.transform.localPosition = new Vector3(0, 5, 0);

		goAlpha = new GameObject();
		goAlpha.AddComponent<Text>().font = (Font)Resources.Load(COMMON_FONT);
		goAlpha.GetComponent<Text>().text = "CREDITS";
		goAlpha.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		goAlpha.GetComponent<Text>().fontSize = 25;
		goAlpha.GetComponent<RectTransform>().offsetMax = new Vector2(100, 50);
		goAlpha.GetComponent<RectTransform>().offsetMin = new Vector2(-100, -50);
		goAlpha.transform.SetParent(goStatusBg.transform, false);
		goAlpha.transform.localPosition = new Vector3(0, 40, 0);

		GameObject goButtonSpin = new GameObject();
		Button btButtonSpin = goButtonSpin.AddComponent<Button>();
		Image imageBtnSpin = goButtonSpin.AddComponent<Image>();
		imageBtnSpin.sprite = Resources.Load<Sprite>("Images/bt_spin");
		imageBtnSpin.SetNativeSize();
		btButtonSpin.image = imageBtnSpin;
		btButtonSpin.transition = Selectable.Transition.SpriteSwap;
		SpriteState spriteStateOpen = new SpriteState();
		spriteStateOpen.pressedSprite = Resources.Load<Sprite>("Images/bt_spin_on");
		btButtonSpin.spriteState = spriteStateOpen;
		goButtonSpin.transform.localPosition = new Vector3(220, -400, 0);
		goButtonSpin.transform.SetParent(goParentMainBg.transform, false);
		btButtonSpin.onClick.AddListener(startSpin);

		GameObject goButtonMax = new GameObject();
		Button btButtonMax = goButtonMax.AddComponent<Button>();
		Image imageBtnMax = goButtonMax.AddComponent<Image>();
		imageBtnMax.sprite = Resources.Load<Sprite>("Images/bt_betmax");
		imageBtnMax.SetNativeSize();
		btButtonMax.image = imageBtnMax;
		btButtonMax.transition = Selectable.Transition.SpriteSwap;
		SpriteState spriteStateOpenMax = new SpriteState();
		spriteStateOpenMax.pressedSprite = Resources.Load<Sprite>("Images/bt_betmax_on");
		btButtonMax.spriteState = spriteStateOpenMax;
		goButtonMax.transform.localPosition = new Vector3(100, -400, 0);
		goButtonMax.transform.SetParent(goParentMainBg.transform, false);
		btButtonMax.onClick.AddListener(onMaxBet);

		GameObject goButtonBet = new GameObject();
		Button btButtonBet = goButtonBet.AddComponent<Button>();
		Image imageBtnBet = goButtonBet.AddComponent<Image>();
		imageBtnBet.sprite = Resources.Load<Sprite>("Images/bt_betone");
		imageBtnBet.SetNativeSize();
		btButtonBet.image = imageBtnBet;
		btButtonBet.transition = Selectable.Transition.SpriteSwap;
		SpriteState spriteStateOpenBet = new SpriteState();
		spriteStateOpenBet.pressedSprite = Resources.Load<Sprite>("Images/bt_betone_on");
		btButtonBet.spriteState = spriteStateOpenBet;
		goButtonBet.transform.localPosition = new Vector3(-10, -400, 0);
		goButtonBet.transform.SetParent(goParentMainBg.transform, false);
		btButtonBet.onClick.AddListener(onBetOne);

		GameObject goButtonLeader = new GameObject();
		Button btButtonLeader = goButtonLeader.AddComponent<Button>();
		Image imageLeader = goButtonLeader.AddComponent<Image>();
		imageLeader.sprite = Resources.Load<Sprite>("Images/bt_leader");
		imageLeader.SetNativeSize();
		btButtonLeader.image = imageLeader;
		btButtonLeader.transition = Selectable.Transition.SpriteSwap;
		SpriteState spriteStateLeader = new SpriteState();
		spriteStateLeader.pressedSprite = Resources.Load<Sprite>("Images/bt_leader_on");
		btButtonLeader.spriteState = spriteStateLeader;
		goButtonLeader.transform.localPosition = new Vector3(-120, -400, 0);
		goButtonLeader.transform.SetParent(goParentMainBg.transform, false);
		btButtonLeader.onClick.AddListener(onLeaderBoard);

		freeCredit = new GameObject();
		Button btButtonFree = freeCredit.AddComponent<Button>();
		Image imageFree = freeCredit.AddComponent<Image>();
		imageFree.sprite = Resources.Load<Sprite>("Images/bt_free");
		imageFree.SetNativeSize();
		btButtonFree.image = imageFree;
		btButtonFree.transition = Selectable.Transition.SpriteSwap;
		SpriteState spriteStateFree = new SpriteState();
		spriteStateFree.pressedSprite = Resources.Load<Sprite>("Images/bt_free_on");
		btButtonFree.spriteState = spriteStateFree;
		freeCredit.transform.localPosition = new Vector3(-230, -400, 0);
		freeCredit.transform.SetParent(goParentMainBg.transform, false);
		btButtonFree.onClick.AddListener(onFreeCredits);
		
		freeCredit.AddComponent<Blink>();
		freeCredit.GetComponent<Blink>().startBlink("Images/bt_free_fire");
	}


	void startSpin(){

		if(credit < bet || credit <= 0){
			return;
		}
		if(isSpinning){
			return;
		}
		playSound(buttonSound);

		isSpinning = true;

		credit -= bet;
		play_count ++;
		win = 0;
		creditNumber.GetComponent<Number>().SetNumber(credit);
		winNumber.GetComponent<Text>().text = "" + string.Format("{0:#,###0}", win);

		if (lucky_timer <= 0) {
			if (play_count == 1) {
				lucky_timer = UnityEngine.Random.Range (5, 10);
			} else {

				if(credit < bet * 10) {
					lucky_timer = UnityEngine.Random.Range (5, 10);
				}
				else if(credit < 1000 && UnityEngine.Random.Range(0, 1000) < 5) {
					lucky_timer = UnityEngine.Random.Range (5, 10);
				} else if(credit >= 1000 && credit < 5000 && UnityEngine.Random.Range(0, 1000) < 4){
					lucky_timer = UnityEngine.Random.Range (5, 10);
				} else if(credit >= 5000 && UnityEngine.Random.Range(0, 1000) < 3){
					lucky_timer = UnityEngine.Random.Range (5, 10);
				}
			}
		}

		int luckFlag = 30;
		if (lucky_timer > 0) {
			luckFlag += 30;
			lucky_timer --;
		}

		Debug.Log("Lucky: " + luckFlag);

		reel_index[0] = UnityEngine.Random.Range (0, reel[0].Length);
		reel_index[1] = UnityEngine.Random.Range (0, reel[1].Length);
		reel_index[2] = UnityEngine.Random.Range (0, reel[2].Length);

		if (UnityEngine.Random.Range (0, 100) < luckFlag) {
			reel_index [0] = UnityEngine.Random.Range (0, reel[0].Length);
		} else {
			reel_index [0] = UnityEngine.Random.Range (2, reel[0].Length - 1);
		}

		if (UnityEngine.Random.Range (0, 100) < luckFlag) {
			reel_index [1] = UnityEngine.Random.Range (0, reel[1].Length);
		} else {
			reel_index [1] = UnityEngine.Random.Range (2, reel[1].Length - 1);
		}

		if (UnityEngine.Random.Range (0, 100) < luckFlag) {
			reel_index [2] = UnityEngine.Random.Range (0, reel[2].Length);
		} else {
			reel_index [2] = UnityEngine.Random.Range (2, reel[2].Length - 1);
		}

		for (int i = 0; i < REEL_COUNT; i++) {

			int reelIndex = (reel_index [i] - 1 + reel [i].Length) % reel [i].Length;
			int reelIndex2 = (reel_index [i] + 1) % reel [i].Length;

			if (reel[i][reelIndex] == 32 || reel[i][reelIndex] == 42 || reel[i][reelIndex] == 52) {
				reel_item[i] = reel[i][reelIndex];
				reel_adjust[i] = 1;
			} else if (reel[i][reelIndex2] == 31 || reel[i][reelIndex2] == 41 || reel[i][reelIndex2] == 51) {
				reel_item[i] = reel[i][reelIndex2];
				reel_adjust[i] = -1;
			} else {
				reel_item [i] = reel[i] [reel_index [i]];
				reel_adjust [i] = 0;
			}
		}

		if (reel_item[0] >= 30 && reel_item[0] <= 52 && reel_item[1] >= 30 && reel_item[1] <= 52 && reel_item[2] >= 30 && reel_item[2] <= 52 && UnityEngine.Random.Range (0, 100) < 100-luckFlag) {
			int chg = UnityEngine.Random.Range (0, REEL_COUNT);
			Debug.Log("Change " + (chg+1) + "th reel");
			reel_index[chg] += ((reel_adjust[chg] == 0) ? ((reel_item[chg] % 10 == 1) ? 1 : -1) : -2 * reel_adjust[chg]);
			reel_adjust[chg] = 0;
			reel_item[chg] = reel[chg][reel_index[chg]];
		}

		if (reel_item[0] == 2 && reel_item[1] == 2 && reel_item[2] == 2 && UnityEngine.Random.Range (0, 100) < 100-luckFlag) {
			int chg = UnityEngine.Random.Range (0, REEL_COUNT);
			Debug.Log("Change " + (chg+1) + "th reel");
			reel_index[chg]++;
			reel_item[chg] = reel[chg][reel_index[chg]];
		}

		getWin(reel_item, bet);
		Debug.Log("Result: ("+reel_item[0]+","+reel_item[1]+","+reel_item[2]+") Win Type : ("+reel_win[0]+","+reel_win[1]+","+reel_win[2]+") Adjust: ("+reel_adjust[0]+","+reel_adjust[1]+","+reel_adjust[2]+") Win: "+ win);
		spinReels();
	}

	void getWin(int[] reel_item, int bet){
		int win = 0;

		win_type = 0;
		reel_win = new int[REEL_COUNT] {1, 1, 1};

		if(reel_item[0] == 1 && reel_item[1] == 1 && reel_item[2] == 1) {
			if (bet == 3) {
				win = 1000 * 5;
			} else if (bet == 2){
				win = 1000 * 5 / 2;
			} else {
				win = 1000;
			}
			win_type = 1;
		}		
		else if (reel_item[0] == 1 && reel_item[1] == 1) {
			win = getWin (reel_item [2], 2) * bet;
		} else if (reel_item[1] == 1 && reel_item[2] == 1) {
			win = getWin (reel_item [0], 0) * bet;
		} else if (reel_item[2] == 1 && reel_item[0] == 1) {
			win = getWin (reel_item [1], 1) * bet;
		} else if (reel_item[0] == 1) {
			win = getWin (reel_item [1], reel_item [2], new int[]{1, 2}) * bet;
		} else if (reel_item[1] == 1) {
			win = getWin (reel_item [2], reel_item [0], new int[]{2, 0}) * bet;
		} else if (reel_item[2] == 1) {
			win = getWin (reel_item [0], reel_item [1], new int[]{0, 1}) * bet;
		}

		else if (reel_item[0] == 2 && reel_item[1] == 2 && reel_item[2] == 2) {
			win = 40 * 2 * bet;
			win_type = 2;
		} else if (reel_item[0] / 10 == 3 && reel_item[1] / 10 == 3 && reel_item[2] / 10 == 3) {
			win = 40 * bet;
			win_type = 3;
		} else if (reel_item[0] / 10 == 4 && reel_item[1] / 10 == 4 && reel_item[2] / 10 == 4) {
			win = 25 * bet;
			win_type = 4;
		} else if (reel_item[0] / 10 == 5 && reel_item[1] / 10 == 5 && reel_item[2] / 10 == 5) {
			win = 10 * bet;
			win_type = 5;
		} else if (reel_item[0] == 6 && reel_item[1] == 6 && reel_item[2] == 6) {
			win = 10 * bet;
			win_type = 6;
		} else if ((reel_item[0] / 10 == 3 || reel_item[0] / 10 == 4 || reel_item[0] / 10 == 5) && (reel_item[1] / 10 == 3 || reel_item[1] / 10 == 4 || reel_item[1] / 10 == 5) && (reel_item[2] / 10 == 3 || reel_item[2] / 10 == 4 || reel_item[2] / 10 == 5)) {
			win = 5 * bet;
			win_type = 7;
		} else if ((reel_item[0] == 6 && reel_item[1] == 6) || (reel_item[1] == 6 && reel_item[2] == 6) || (reel_item[2] == 6 && reel_item[0] == 6)) {
			win = 5 * bet;

			for (int cherry = 0; cherry < REEL_COUNT; cherry++) {
				reel_win[cherry] = (reel_item [cherry] == 6) ? 1 : 0;
			}
			win_type = 6;
		} else if (reel_item[0] == 6 || reel_item[1] == 6 || reel_item[2] == 6) {
			win = 2 * bet;

			for (int cherry = 0; cherry < REEL_COUNT; cherry++) {
				reel_win[cherry] = (reel_item [cherry] == 6) ? 1 : 0;
			}
			win_type = 6;
		}

		if(win == 0){
			reel_win = new int[REEL_COUNT];
		}
		this.win = win;		
	}

	int getWin(int s1, int p1){
		int win = 0;

		if (s1 == 2) {
			win = 80;
			win_type = 2;
		} else if (s1 / 10 == 3) {
			win = 40;
			win_type = 3;
		} else if (s1 / 10 == 4) {
			win = 25;
			win_type = 4;
		} else if (s1 / 10 == 5) {
			win = 10;
			win_type = 5;
		} else if (s1 == 6) {
			win = 10;
			win_type = 6;
		}

		return win * 4;
	}

	int getWin(int s1, int s2, int[] p){
		int win = 0;
		if (s1 == 2 && s2 == 2) {
			win = 80;
			win_type = 2;
		} else if (s1 / 10 == 3 && s2 / 10 == 3) {
			win = 40;
			win_type = 3;
		} else if (s1 / 10 == 4 && s2 / 10 == 4) {
			win = 25;
			win_type = 4;
		} else if (s1 / 10 == 5 && s2 / 10 == 5) {
			win = 10;
			win_type = 5;
		} else if (s1 == 6 && s2 == 6) {
			win = 10;
			win_type = 6;
		} else if ((s1 / 10 == 3 || s1 / 10 == 4 || s1 / 10 == 5) && (s2 / 10 == 3 || s2 / 10 == 4 || s2 / 10 == 5)) {
			win = 5;
			win_type = 7;
		} else if(s1 == 6) {
			win = 2;
			reel_win[p[1]] = 0;
			win_type = 6;
		} else if(s2 == 6) {
			win = 2;
			reel_win[p[0]] = 0;
			win_type = 6;
		}

		return win * 2;
	}

	void spinReels() {
		if (isSound) {
			reelSource.clip = reelSound[UnityEngine.Random.Range(0, 4)];
			reelSource.Play ();
		}

		for (int panel = 0; panel < REEL_COUNT; panel++) {
			GameObject reel = GameObject.Find ("Reel_" + panel);
			reel.GetComponent<Reel>().spinReel(0.2f*panel);
			reel_status[panel] = 1;
		}

		GameObject.Find ("Reel_0").GetComponent<Reel>().stopReel(UnityEngine.Random.Range(10, 20) * 0.03f, reel_index[0]);
	}

	void onReelBroke(int value) {
		int layer = value / 10;
		int tag = value % 10;

		if (tag < 2) {
			int other = UnityEngine.Random.Range (2, 5);
			if ((tag == 1 && other == 2) && ((reel_item[0] == 1 && (reel_item[1] == 1 || reel_item[1] == 2 || reel_item[1] == 3)) 
				|| (reel_item[0] == 2 && (reel_item[1] == 1 || reel_item[1] == 2)) || (reel_item[0] == 3 && (reel_item[1] == 1 || reel_item[1] == 3)))) {
				other += UnityEngine.Random.Range(20,30);
			}
				GameObject.Find ("Reel_" + (tag + 1)).GetComponent<Reel>().stopReel((other+layer)*0.03f, reel_index[tag+1]);
		}
	}

	void onReelStopped(int tag) {
		playSound (stopSound);
		reel_status[tag] = 0;
		int total = 0;
		for (int i=0; i<REEL_COUNT; i++){
			if(reel_status[i] == 1){
				total = 1;
				break;
			}
		}

		if (total == 0) {
			if (isSound) {
				reelSource.Stop ();
			}
			StartCoroutine (adjustReel (0));
			return;
		}
	}

	IEnumerator adjustReel(int tag) {
		if (tag < REEL_COUNT) {
			if (reel_adjust[tag] < 0) {
				playSound (adjustSound[0]);
				GameObject.Find ("Reel_"+tag).GetComponent<Reel>().startAdjust(reel_adjust[tag]);
			}else if (reel_adjust[tag] > 0){
				playSound (adjustSound[1]);
				GameObject.Find ("Reel_"+tag).GetComponent<Reel>().startAdjust(reel_adjust[tag]);
			} else {
				yield return new WaitForSeconds(0.1f);
				StartCoroutine (adjustReel (tag + 1));
			}
		} else {
			stopSpin ();
		}
	}

	void onReelAdjusted(int tag) {
		StartCoroutine (adjustReel (tag + 1));
	}

	void stopSpin() {
		if (win > 0) {
			playSound (winSound [UnityEngine.Random.Range (0, winSound.Length)], 0.3f);
		} else {
			playSound (loseSound, 1.0f, 0.0f);
		}

		updateResult ();

		if (win > 0) {
			for (int reel = 0; reel < REEL_COUNT; reel++) {
				if (reel_win [reel] > 0) {
					GameObject.Find ("Reel_" + reel).GetComponent<Reel> ().runEffect ();
				}
			}

			if(win/bet >= 10) {
				for (int reel = 0; reel < REEL_COUNT; reel++) {
					GameObject.Find ("ReelCover_" + reel).GetComponent<Effect> ().runEffect ("Images/reel_cover_on");
				}
			}

			if (win_type == 1) {
				show = new GameObject ();
				show.AddComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/txt_super");
				show.GetComponent<Image> ().SetNativeSize ();
				show.transform.SetParent (gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			} else if (win_type == 2) {
				show = new GameObject ();
				show.AddComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/txt_pharaoh");
				show.GetComponent<Image> ().SetNativeSize ();
				show.transform.SetParent (gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			} else if (win_type == 3 || win_type == 4 || win_type == 5) {
				show = new GameObject ();
				show.AddComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/txt_awesome");
				show.GetComponent<Image> ().SetNativeSize ();
				show.transform.SetParent (gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			}
			} else {
				isSpinning = false;
			}
	}

	void onNumberAnimationEnded() {
		if (isSpinning) {
			isSpinning = false;
			for (int panel = 0; panel < REEL_COUNT; panel++) {
				GameObject reel = GameObject.Find ("Reel_" + panel);
				reel.GetComponent<Reel> ().stopEffect();
			}
		}
	}

	void updateResult() {
		credit += win;
		creditNumber.GetComponent<Number>().SetNumberWithAnimation(credit);
		winNumber.GetComponent<Text>().text = "" + string.Format("{0:#,###0}", win);

		SecurityPlayerPrefs.SetInt("Credit", credit);
		SecurityPlayerPrefs.SetInt("Bet", bet);
		SecurityPlayerPrefs.SetInt("WinAll", SecurityPlayerPrefs.GetInt ("WinAll", 0) + win);
		SecurityPlayerPrefs.SetInt ("PlayCount", SecurityPlayerPrefs.GetInt ("PlayCount", 0) + 1);

		string reel_str = "";
		reel_str += ((reel_index [0]-reel_adjust[0]) + "|");
		reel_str += ((reel_index [1]-reel_adjust[1]) + "|");
		reel_str += ((reel_index [2]-reel_adjust[2]));
		SecurityPlayerPrefs.SetString ("Reel", reel_str);

		int winAll = SecurityPlayerPrefs.GetInt("WinAll", win);

		if(win > 0) {
			if(win_type <= achievementID.Length) {
				Social.ReportProgress(achievementID[win_type-1], 100.0, (bool success) => {});
			}
			Social.ReportScore(winAll, "LEADERBOARD_ID", (bool success) => {
				if (success) {
					Debug.Log ("ReporotScore: Success");
				} else {
					Debug.Log ("ReporotScore: Fail");
				}
			});
		}
	}

	void onMaxBet() {
		if(isSpinning){
			return;
		}
		if(credit <= 0){
			return;
		}
		playSound(buttonSound);
		bet = Mathf.Min(3, credit);
		betNumber.GetComponent<Text>().text = "" + bet;

		startSpin ();
	}

	void onBetOne() {
		if(isSpinning){
			return;
		}
		playSound(buttonSound);
		bet = 1 + (bet++) % 3;
		betNumber.GetComponent<Text>().text = "" + bet;
	}

	void onCompany() {
		playSound(buttonSound);
		Application.OpenURL(DEVELOPER_URL_ANDROID);
	}

	void onNoAd() {
		playSound(buttonSound);
		Debug.Log ("onNoAD");
	}

	// call back method
	public void ResultBuyItem(string strResult)
	{
		if (strResult.Equals("faileIAP")) {
			Debug.Log("IAP failed.");
		}
		else if (strResult.Equals("cancelIAP")) {
			Debug.Log("IAP cancled.");
		} else {
			isNoAD = true;
			SecurityPlayerPrefs.SetString("isNoAD", isNoAD.ToString());
		}
	}

	void onRestore(){
		playSound(buttonSound);
	}
	
	// call back method
	public void ResultRestoreItem(string strRestoreItemId)
	{
		if(strRestoreItemId == "com.midalio.pharaoh.iap.noad") {
			Debug.Log("Restore completed.");
			isNoAD = true;
			SecurityPlayerPrefs.SetString("isNoAD", isNoAD.ToString());
		} else {
			Debug.Log("Restore failed.");
		}
	}

	IEnumerator wwwBannerInfo() {
		string url = CROSS_URL + "&platform=" + (Application.platform == RuntimePlatform.IPhonePlayer ? "ios" : "android") + "&lang=" + Language ();
		Debug.Log ("url:" + url);
		WWW www = new WWW (url);
		yield return www;
		string bannerInfo = www.text;

		string[] bannerInfoArray = bannerInfo.Split ('|');

		if (bannerInfoArray.Length >= 2 && bannerInfoArray [0].Length > 0) {
			
			string imageURL = bannerInfoArray [0];
			bannerLink = bannerInfoArray [1];
			string[] urlArray = imageURL.Split ('/');
			string fileName = urlArray [urlArray.Length - 1];
			string filePath = Application.temporaryCachePath + "/" + fileName;

			if (System.IO.File.Exists (filePath)) {
				Debug.Log ("filePath: " + filePath);
				byte[] fileData = System.IO.File.ReadAllBytes (filePath);
				Texture2D texture = new Texture2D (2, 2, TextureFormat.RGBA32, false);
				texture.LoadImage (fileData);
				showBanner (texture);

			} else {
				StartCoroutine (wwwBannerImage (imageURL));
			}
		}
	}

	IEnumerator wwwBannerImage(string imageUrl) {
		WWW www = new WWW (imageUrl);
		yield return www;
		if (!string.IsNullOrEmpty (www.error)) {
			yield break;
		}
		Texture2D texture = www.texture;

		string[] urlArray = imageUrl.Split ('/');
		string fileName = urlArray [urlArray.Length - 1];
		string suffix = fileName.Substring(fileName.Length - 3).ToLower();
		string filePath = Application.temporaryCachePath + "/" + fileName;

		byte[] bytes;
		if (suffix.Equals ("png")) {
			bytes = texture.EncodeToPNG ();
		} else {
			bytes = texture.EncodeToJPG ();
		}
		System.IO.File.WriteAllBytes (filePath, bytes);
		showBanner (texture);
	}

	void showBanner(Texture2D texture) {
		isBanner = true;

		GameObject objBlackScreen = new GameObject("BlackScreen");
		objBlackScreen.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0.3f);
		objBlackScreen.GetComponent<RectTransform>().offsetMin = new Vector2 (-W_WIDTH / 2, -W_HEIGHT / 2);
		objBlackScreen.GetComponent<RectTransform> ().offsetMax = new Vector2 (W_WIDTH / 2, W_HEIGHT / 2);
		objBlackScreen.transform.localPosition = new Vector3 (0, 0, 0);
		objBlackScreen.transform.SetParent(bannerView.transform, false);

		GameObject objBanner = new GameObject("Banner");
		Button btBanner = objBanner.AddComponent<Button>();
		Image img = objBanner.AddComponent<Image>();
		img.sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector3(0.5f, 0.5f));
		img.SetNativeSize ();
		btBanner.image = img;
		objBanner.transform.localPosition = new Vector3(0, 0, 0);
		objBanner.transform.SetParent(bannerView.transform, false);
		btBanner.onClick.AddListener (onBannerClick);

		if(texture.width * 1.1f > W_WIDTH ||texture.height * 1.1f > W_HEIGHT) {
			float scaleTo = 1f / Mathf.Max(texture.width * 1.1f / W_WIDTH, texture.height * 1.1f/ W_HEIGHT);
			objBanner.transform.localScale = new Vector3(scaleTo, scaleTo, 1f);
		}

		GameObject objClose = new GameObject("BannerClose");
		btBanner = objClose.AddComponent<Button>();
		img = objClose.AddComponent<Image>();
		img.sprite = Resources.Load<Sprite> ("Images/bt_close");
		img.SetNativeSize ();
		btBanner.image = img;
		objClose.transform.localPosition = new Vector3(texture.width/2 - 10, texture.height/2 - 10, 0);
		objClose.transform.SetParent(objBanner.transform, false);
		btBanner.onClick.AddListener (closeBanner);

		SecurityPlayerPrefs.SetString ("banner", DateTime.UtcNow.ToString ());
	}

	void closeBanner() {
		GameObject objBlackScreen = GameObject.Find ("BlackScreen");
		Destroy (objBlackScreen);
		GameObject objBanner = GameObject.Find ("Banner");
		Destroy (objBanner);

		isBanner = false;
	}

	void onBannerClick() {
		Application.OpenURL (bannerLink);
		closeBanner ();
	}

	void playSound(AudioClip clip, float volumn = 1.0f, float delay = 0.0f) {

		if (isSound) {
			if (delay > 0.0f) {
				audioSource.clip = clip;
				audioSource.PlayDelayed(delay);
			}else{
				audioSource.PlayOneShot(clip, volumn);
			}
		}
	}

	void ResultConfirmView(string strResult)
	{
		if (strResult.Equals("Review"))
		{
			isReview = true;
			SecurityPlayerPrefs.SetString("isReview", isReview.ToString());
			onReview();
		}
	}

	void showAlert(string title, string body, string[] button) {

	}

	void closeAlert() {

	}

	void onFreeCredits() {
		Debug.Log ("onFreeCredits");
		playSound (buttonSound);

		creditNumber_free.GetComponent<Number>().SetNumber(credit);

		isFreeView = true;
		freeView.transform.localPosition = Vector3.zero;

		if(!isNoAD){
			GoogleMobileAdsScript adsScript = gameObject.GetComponent<GoogleMobileAdsScript> ();

			if (adsScript.isActiveAndEnabled) {
				adsScript.ShowInterstitial ();
			} 
		}
	}

	void closeFreeCredits() {
		playSound(buttonSound);
		isFreeView = false;
		freeView.transform.localPosition = new Vector3(-W_WIDTH, 0f);
	}

	void onSetting() {
		Debug.Log ("onSetting");
		playSound (buttonSound);
		isInfoView = true;
		infoView.transform.localPosition = Vector3.zero;

		if(!isNoAD){
			GoogleMobileAdsScript adsScript = gameObject.GetComponent<GoogleMobileAdsScript> ();

			if (adsScript.isActiveAndEnabled) {
				adsScript.ShowInterstitial ();
			} 
		}
	}

	void closeSetting() {
		playSound(buttonSound);
		isInfoView = false;
		infoView.transform.localPosition = new Vector3(W_WIDTH, 0);
	}

	void getHourly() {
		if (isHourly) {
			playSound (creditSound, 1f, 0.1f);
			playSound (buttonSound);
			hourly = DateTime.UtcNow.AddHours (1);
			SecurityPlayerPrefs.SetString ("hourly", hourly.ToString ());
			credit += HOURLY_REWARD;

			creditNumber.GetComponent<Number> ().SetNumber (credit);
			creditNumber_free.GetComponent<Number>().SetNumber(credit);
			SecurityPlayerPrefs.SetInt ("Credit", credit);

			isHourly = false;

			hourlyText.enabled = true;
			hourlyGetText.enabled = false;
			GameObject.Find ("HourlyObject").GetComponent<Button> ().interactable = false;
			updateTimer ();
		}
	}

	void getDaily() {
		if (isDaily) {
			playSound (creditSound, 1f, 0.1f);
			playSound (buttonSound);
			daily = DateTime.UtcNow.AddDays (1);
			SecurityPlayerPrefs.SetString ("daily", daily.ToString ());
			credit += DAILY_REWARD;

			creditNumber.GetComponent<Number> ().SetNumber (credit);
			creditNumber_free.GetComponent<Number>().SetNumber(credit);
			SecurityPlayerPrefs.SetInt ("Credit", credit);

			isDaily = false;

			dailyText.enabled = true;
			dailyGetText.enabled = false;
			GameObject.Find ("DailyObject").GetComponent<Button> ().interactable = false;
			updateTimer ();
		}
	}

	void getAdReward() {
		if (isAdTimed) {
			playSound (creditSound, 1f, 0.1f);
			ad = DateTime.UtcNow.AddMinutes (5);
			SecurityPlayerPrefs.SetString ("ad", ad.ToString ());
			credit += AD_REWARD;

			creditNumber.GetComponent<Number> ().SetNumber (credit);
			creditNumber_free.GetComponent<Number>().SetNumber(credit);
			SecurityPlayerPrefs.SetInt ("Credit", credit);
			isAdTimed = false;

			adText.enabled = true;
			adWatchText.enabled = false;
			GameObject.Find ("RewardAds").GetComponent<Button> ().interactable = false;
			updateTimer ();
		}
	}

	void onRewardAds() {
		playSound(buttonSound);
		if (Advertisement.IsReady("rewardedVideo")) {
			Debug.Log("Advertisement.IsReady");
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	private void HandleShowResult (ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			getAdReward();
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	void onLeaderBoard() {
		Debug.Log ("onLeaderBoard");
		playSound(buttonSound);
		if(!Social.localUser.authenticated) {
			Social.localUser.Authenticate (HandleAuthenticated);
		}
		PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID");
	}

	void onAchievement() {
		Debug.Log ("onAchievement");
		playSound(buttonSound);
		if(!Social.localUser.authenticated) {
			Social.localUser.Authenticate (HandleAuthenticated);
		}
		Social.ShowAchievementsUI();
	}

	void onReview() {
		playSound(buttonSound);
		Application.OpenURL(REVIEW_URL_ANDROID);
	}

	void onChangeSoundSetting() {
		isSound = !isSound;
		GameObject objInnerSoundButton = GameObject.Find("soundButton");
		objInnerSoundButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Main/bt_sound_" + (isSound ? "on" : "off"));
		objInnerSoundButton = GameObject.Find("soundButton_inner");
		objInnerSoundButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Main/bt_sound_" + (isSound ? "on" : "off"));
		SecurityPlayerPrefs.SetString("isSound", isSound.ToString());
		playSound (buttonSound);

		if (isSound) {
			reelSource.Play ();
		} else {
			reelSource.Stop ();
		}
	}

	void updateTimer() {
		ticks = DateTime.UtcNow.Ticks;
		if (!isHourly) {
			if (hourly.Ticks - ticks < 0) {
				hourlyText.enabled = false;
				hourlyGetText.enabled = true;
				isHourly = true;
				GameObject.Find ("HourlyObject").GetComponent<Button> ().interactable = true;
				freeCredit.GetComponent<Blink>().resumeBlick();
			} else {
				TimeSpan now = new TimeSpan (hourly.Ticks - ticks);
				hourlyText.text = "" + now.ToString ().Substring (0, 8);
			}
		}
		if (!isDaily) {
			if (daily.Ticks - ticks < 0) {
				dailyText.enabled = false;
				dailyGetText.enabled = true;
				isDaily = true;
				GameObject.Find ("DailyObject").GetComponent<Button> ().interactable = true;
				freeCredit.GetComponent<Blink>().resumeBlick();
			} else {
				TimeSpan now = new TimeSpan (daily.Ticks - ticks);
				dailyText.text = "" + now.ToString ().Substring (0, 8);
			}
		}
		if (!isAdTimed) {
			if (ad.Ticks - ticks < 0) {
				adText.enabled = false;
				adWatchText.enabled = true;
				GameObject.Find ("RewardAds").GetComponent<Button> ().interactable = true;
				freeCredit.GetComponent<Blink>().resumeBlick();
				isAdTimed = true;
			} else {
				TimeSpan now = new TimeSpan (ad.Ticks - ticks);
				adText.text = "Next ad in " + now.ToString ().Substring (3, 5);
			}
		}
	}
		
	void Update() {

		if (!isHourly || !isDaily || !isAdTimed) {
			if (ticks / 10000000 < DateTime.UtcNow.Ticks / 10000000) {
				updateTimer ();
			}
		}

		if (!isHourly && !isDaily && !isAdTimed) {
			freeCredit.GetComponent<Blink> ().pauseBlink ();
		}

		if(isRunEffect) {
			if(timerEffect > 2.0f) {
				DestroyImmediate(show);
				isRunEffect = false;
			} else {
				timerEffect += Time.deltaTime;
				float scaleto = Mathf.Min(1.0f, 2.0f * (1.0f - Mathf.Abs(timerEffect-1.0f)));
				show.transform.localScale = Vector3.one * scaleto;
			}
		}
	}

	void OnApplicationPause(bool paused) {
		if (!paused) {
			Social.localUser.Authenticate (HandleAuthenticated);

			string s = SecurityPlayerPrefs.GetString ("banner", string.Empty);
			if (s.CompareTo (string.Empty) == 0) {
				s = DateTime.UtcNow.ToString ();
				SecurityPlayerPrefs.SetString ("banner", s);
			}
			DateTime banner = DateTime.Parse (s);

			if (banner.AddHours (4).CompareTo (DateTime.UtcNow) < 0) {
				StartCoroutine (wwwBannerInfo());
			}
		}
	}

	string Language() {
		var language = Application.systemLanguage;

		if (language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified) {
			return  "zh";
		}

		if(language == SystemLanguage.Korean) {
			return  "ko";
		}

		if(language == SystemLanguage.Japanese) {
			return  "ja";
		}

		if(language == SystemLanguage.ChineseTraditional) {
			return  "tw";
		}

		if(language == SystemLanguage.Vietnamese) {
			return  "vi";
		}

		if(language == SystemLanguage.Thai) {
			return  "th";
		}

		if(language == SystemLanguage.Indonesian) {
			return  "id";
		}

		if(language == SystemLanguage.Arabic) {
			return "ar";
		}

		if(language == SystemLanguage.French) {
			return "fr";
		}

		if(language == SystemLanguage.German) {
			return "de";
		}

		if(language == SystemLanguage.Portuguese) {
			return "pt";
		}

		if(language == SystemLanguage.Russian) {
			return "ru";
		}

		if(language == SystemLanguage.Spanish) {
			return "es";
		}

		if(language == SystemLanguage.Italian) {
			return "it";
		}

		if(language == SystemLanguage.Turkish) {
			return "tr";
		}

		return "en";
	}
}
