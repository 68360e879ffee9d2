/*
 * Title-screen play button: it slides itself and the rate and sound buttons into place, and a
 * click bounces and fades the three in turn, sets ReadyPlayer.run and loads Scene1. The first
 * Start of a run sets up ads, creates the SDK and analytics controls and wires the SDK events.
 * When the SDK reports it has finished executing, an app view is tracked and a banner is loaded.
 */
using UnityEngine;
using System.Collections;
using SDK.Api;
using UnityEngine.Advertisements;

public class btnplay : MonoBehaviour {

    public GameObject rate;
    public GameObject sound;

    bool scale;
    public AudioClip press;

    private GAControl gaControl;


    private static BannerAdControl bannerAdControl;
    /// <summary>
    /// Static, so it keeps its value across scene loads; it is above 0 after the first Start, which
    /// limits the SDK and ad setup to once per run.
    /// </summary>
    private static int countPlay;

	// Use this for initialization
	void Start () {
        scale = true;
        // Restores normal time flow so the tweens and scaled WaitForSeconds below run even if an
        // earlier scene changed the time scale.
        Time.timeScale = 1;
        if (countPlay == 0)
        {
            if (Advertisement.isSupported)
            {
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
            }

            sdkControl = new SDKControl();
            // The handlers are attached before startSDK is called, so events raised during startup
            // reach them.
            sdkControl.SDKFinishedListener += HandleSDKFinished;
            sdkControl.SDKFinishedExcuteListener += HandleSDKFinishedExcute;
            sdkControl.SDKErrorListener += HandleSDKError;

            gaControl = new GAControl();

            sdkControl.startSDK();

            countPlay++;
        }

        EfLoad();
	}

    void EfLoad()
    {
        // All three buttons tween to y = -1.8 and full scale over one second with the same easing,
        // so they arrive together.
        iTween.MoveTo(gameObject, iTween.Hash("y", -1.8f, "time", 1f, "easetype", iTween.EaseType.easeOutQuart));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutQuart));
        iTween.MoveTo(rate, iTween.Hash("y", -1.8f, "time", 1f, "easetype", iTween.EaseType.easeOutQuart));
        iTween.ScaleTo(rate, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutQuart));
        iTween.MoveTo(sound, iTween.Hash("y", -1.8f, "time", 1f, "easetype", iTween.EaseType.easeOutQuart));
        iTween.ScaleTo(sound, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutQuart));

    }

	// Update is called once per frame
	void Update () {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            sdkControl.exitApp();
        }
    }

	void OnMouseDown(){
        // The press clip plays only when the saved setting is 0, meaning sound on.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioSource.PlayClipAtPoint(press, transform.position);
        }
        StartCoroutine("start");
    }
    /// <summary>
    /// Staggered exit: each button rises to y = -0.6 for 0.3 s, then drops to -1.5 while fading to
    /// transparent, with 0.1 s between buttons. Summing the waits, ReadyPlayer.run is set 0.7 s in
    /// and the scene load starts at 1.6 s, when the sound button's 0.5 s fade has finished.
    /// </summary>
    IEnumerator start()
    {
        iTween.MoveTo(rate.gameObject, iTween.Hash("y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(rate.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(rate.gameObject, new Color(1f, 1f, 1f, 0f), 0.5f);

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(gameObject, iTween.Hash("y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);

        ReadyPlayer.run = true;

        iTween.MoveTo(gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(gameObject, new Color(1f, 1f, 1f, 0f), 0.5f);

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(sound.gameObject, iTween.Hash("y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(sound.gameObject, iTween.Hash("y", -1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(sound.gameObject, new Color(1f, 1f, 1f, 0f), 0.5f);

        yield return new WaitForSeconds(0.5f);

        AutoFade.LoadLevel("Scene1", 0.1f, 0.1f, Color.black);

    }
    /// <summary>
    /// Moves the rate button to y = -1.3 and fades its alpha to 0 over 0.5 s; fadePlay and
    /// fadeSound do the same for the play and sound buttons.
    /// </summary>
    void fadeRate()
    {
        iTween.MoveTo(rate.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(rate.gameObject, new Color(1f, 1f, 1f, 0f), 0.5f);

    }
    void fadePlay()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(gameObject, new Color(1f, 1f, 1f, 0f), 0.5f);
    }
    void fadeSound()
    {
        iTween.MoveTo(sound.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(sound.gameObject, new Color(1f, 1f, 1f, 0f), 0.5f);
    }

    #region Ads

    /// <summary>
    /// Static so the control created on the first Start can still be reached from Update after
    /// later scene loads, when Start does not create it again.
    /// </summary>
    private static SDKControl sdkControl = null;

    /// <summary>
    /// Xử lý lắng nghe các sự kiện trả về kết quả từ service **Activity**
    /// </summary>
    public void HandleSDKFinished(object sender, System.EventArgs args)
    {
    }

    /// <summary>
    /// Xử lý lắng nghe các sự kiện trả về kết quả từ service **Activity**
    /// </summary>
    public void HandleSDKFinishedExcute(object sender, System.EventArgs args)
    {
        // Logs an app view, then creates the static banner control and sets its listener before
        // requesting the banner.
        gaControl.trackAppView();

        bannerAdControl = new BannerAdControl();
        bannerAdControl.setBannerAdListener();
        bannerAdControl.loadBannerAd();
    }

    /// <summary>
    /// Xử lý lắng nghe các sự kiện trả về kết quả từ service **Activity**
    /// </summary>
    public void HandleSDKError(object sender, System.EventArgs args)
    {
    }
    
    /// <summary>
    /// Xử lý lắng nghe các sự kiện trả về kết quả từ service **Activity**
    /// </summary>
    public void HandleLBActivityResult(System.Object sender, LBListenerEventAgr args)
    {
    }



    #endregion


}
