/*
 * Runs the title menu: it starts the music, animates the title and play button, and forwards the
 * menu buttons to TsAdsManager or level 1.
 */
using UnityEngine;

public class MainScene : MonoBehaviour {
	public AudioSource bgsound;
	// Use this for initialization
	void Start ()
	{
	Camera.main.aspect=1.5f;
	Screen.fullScreen = false;
	if (!bgsound.isPlaying)
	{
		bgsound.Play ();
	}
	iTween.MoveTo(GameObject.Find("title"),iTween.Hash("y",1f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
	iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",0.8f,"y",0.8f,"time",0.5f,"looptype",iTween.LoopType.pingPong));
	}
	public void rateus()
	{
	TsAdsManager.RateUs ();
	}
	public void more()
	{
	TsAdsManager.LoadMoreFun ();
	}
	public void play()
	{
		// Keeps the music object alive through the level change, so it is not destroyed along with
		// this scene.
		DontDestroyOnLoad(bgsound);
	Application.LoadLevel(1);
	}
	
	// Update is called once per frame
	void Update ()
	{
 		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
