/*
 * Grows a loading bar over 2 s, then shows an interstitial and loads the level picked by
 * GameManager.SelectionJ.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour {
	
	
void Start () {
Camera.main.aspect=1.5f;
iTween.ScaleTo(GameObject.Find("front-bar"),iTween.Hash("x",1f,"time",2f,"easetype",iTween.EaseType.linear));
}

void Update () 
{
Screen.orientation= ScreenOrientation.LandscapeLeft;
// This test runs every frame, so the switch fires as soon as the bar's tween reaches full scale.
if(GameObject.Find("front-bar").transform.localScale.x>0.99f)
{
	
	 TsAdsManager.ShowAdmobInterstitial();	
   if(GameManager.Instance.SelectionJ==1)
   {
   Application.LoadLevel(3);
   }

   if(GameManager.Instance.SelectionJ==2)
   {
   Application.LoadLevel(6);
   }

}
}
}
