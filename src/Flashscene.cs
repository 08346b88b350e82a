/*
 * Drives a tool-picking scene. Start resets the shared GameManager counters and pulses the
 * screwdriver button. Each tool handler disables its button, slides that button out to local x =
 * -5.96 and slides the matching tool in to -2.61. The remaining handlers load levels or open the
 * rating page.
 */
using UnityEngine;
public class Flashscene : MonoBehaviour 
{
	
	
void Start()
{
Camera.main.aspect=1.5f;
// These counters live on the singleton and keep their values across scenes, so they are zeroed
// each time this scene starts.
GameManager.Instance.ctr=0;
GameManager.Instance.count=0;
GameManager.Instance.ctr1=0;
GameManager.Instance.ctr2=0;
iTween.ScaleTo(GameObject.Find("screw_drvr_btn"),iTween.Hash("x",0.8f,"y",0.8f,"time",0.5f,"looptype",iTween.LoopType.pingPong));
}

public void onscrew()
{
iTween.ScaleTo(GameObject.Find("screw_drvr_btn"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(GameObject.Find("screw_drvr_btn"),iTween.Hash("x",-5.96f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
GameObject.Find("screw_drvr_btn").GetComponent<tk2dButton>().enabled=false;
iTween.MoveTo(GameObject.Find("screw_driver3"),iTween.Hash("x",-2.61f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
}
	
public void onmagnifier()
{
iTween.ScaleTo(GameObject.Find("magnifier_btn"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.linear));
GameObject.Find("magnifier_btn").GetComponent<tk2dButton>().enabled=false;
iTween.MoveTo(GameObject.Find("magnifier_btn"),iTween.Hash("x",-5.96f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
iTween.MoveTo(GameObject.Find("magnifier11"),iTween.Hash("x",-2.61f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
iTween.MoveTo(GameObject.Find("lidcollider"),iTween.Hash("x",-0.33f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
GameObject.Find("lidcollider").GetComponent<BoxCollider>().enabled=true;
}


public void play()
{
Application.LoadLevel(0);
// An object kept by DontDestroyOnLoad, as MainScene.play does with its music, would otherwise
// outlive the level change.
Destroy(GameObject.Find("bgsound"));
}

public void onreplay()
{
Application.LoadLevel(1);
}

public void rateus()
{
   TsAdsManager.RateUs ();
}


void Update () 
{
Screen.orientation = ScreenOrientation.LandscapeLeft;
}

}
