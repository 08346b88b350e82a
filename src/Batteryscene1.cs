/*
 * Steps a scene through a picture-viewing stage and then a cleaning stage, with each public method
 * tied to a button and unlocking the controls for the step after it. Start first calls
 * TsAdsManager.ShowUnityAd, then resets the GameManager counters and the one-shot flag. The
 * cleaner and cloth buttons enable colliders on seven target objects. Update watches those
 * targets' sprite alpha and, when every one has reached zero, finishes the stage once.
 */
using UnityEngine;
using System.Collections;

public class Batteryscene1 : MonoBehaviour {
	public Sprite[] pics;
	/// <summary>
	/// Position in pics of the sprite picchange will show next, kept between 0 and 3 by the wrap in
	/// picchange.
	/// </summary>
	public int i;
	/// <summary>
	/// Latches the end of the cleaning stage so the completion block in Update runs on one frame
	/// only.
	/// </summary>
	bool flag;

	// Use this for initialization
	void Start () {
	TsAdsManager.ShowUnityAd();
		Camera.main.aspect=1.5f;
		// All three GameManager counters start from zero whenever this scene starts.
		GameManager.Instance.count=0;
		GameManager.Instance.count1=0;
		GameManager.Instance.ctr=0;
		flag=false;
	}
	public void onlensebtn()
	{
		
		// The lens button is switched off before its tweens start, so it cannot be tapped twice;
		// lenscollide's collider is enabled as the lens moves into place.
		GameObject.Find ("lense_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("lense2"), iTween.Hash ("x", 3.75f, "y", -0.92f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("lense_btn"), iTween.Hash ("x",5.82f, "y", -2.46f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("lenscollide"), iTween.Hash ("x", 0.55f, "y", -1.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("lenscollide").GetComponent<BoxCollider> ().enabled = true;
	}
	public void onplay()
	{
		// Moves the hand hint and trades the play button for the left and right buttons.
		GameObject.Find ("hand1").transform.localPosition = new Vector2 (2.07f, -0.12f);
		GameObject.Find ("play").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("right").GetComponent<tk2dButton> ().enabled = true;
	}
	IEnumerator onplay1()
	{
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("picbtnn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("picanim").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("picanim").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 4.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	
	public void play1()
	{
	Application.LoadLevel (5);
	
	}
	/// <summary>
	/// Uses the current i before incrementing it. Example: starting at 0, four taps show pics[0] to
	/// pics[3]; after the fourth, i equals 4, is set back to 0, and stop plus the hand hint become
	/// available. pics must hold four or more sprites.
	/// </summary>
	public void picchange()
	{
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("pics").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("pics").GetComponent<SpriteRenderer>().sprite=pics[i];
		i++;
		if (i == 4)
		{
			i = 0;
			GameObject.Find ("hand1").transform.localPosition = new Vector2 (2.54f, 1.57f);
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("stop").GetComponent<tk2dButton> ().enabled = true;
		}
	}
	/// <summary>
	/// Closes the picture step by hiding pics and the hand, locking stop, left and right, then
	/// tweening both tool buttons to x = -4.04.
	/// </summary>
	public void onstop()
	{
		GameObject.Find ("pics").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("stop").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("right").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("cleaner_btn"), iTween.Hash ("x", -4.04f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("cloth_btn"), iTween.Hash ("x",-4.04f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	public void oncleaner()
	{
		GameObject.Find ("cleaner_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("cleaner_btn"), iTween.Hash ("x",-6.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("spray"), iTween.Hash ("x",4.27f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Runs five times, for mist (0) to mist (4).
		for (int i=0; i<=4; i++) {
			GameObject.Find ("mist ("+i+")").GetComponent<BoxCollider> ().enabled = true;
		}
	}
	public void oncloth()
	{
		GameObject.Find ("cloth_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("cloth_btn"), iTween.Hash ("x",-6.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("clothcleaning"), iTween.Hash ("x",4.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Tags every mist object "dirt" and enables its collider, then enables dirt1 and dirt2, so
		// all seven objects Update checks have active colliders.
		for (int i=0; i<=4; i++) {
			GameObject.Find ("mist ("+i+")").tag = "dirt";
			GameObject.Find ("mist ("+i+")").GetComponent<BoxCollider> ().enabled = true;
			}

		GameObject.Find ("dirt1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("dirt2").GetComponent<BoxCollider>().enabled=true;

	}
	
	// Update is called once per frame
	void Update () {
		
			// Forces landscape-left orientation on every frame, before the completion checks.
			Screen.orientation=ScreenOrientation.LandscapeLeft;

		// Each nested test requires one more sprite's alpha to be zero or below: dirt1, dirt2,
		// then mist (0) to mist (4). The completion block is reached only when all seven pass on
		// the same frame.
		if(GameObject.Find("dirt1").GetComponent<SpriteRenderer>().color.a <=0)
		{
			if(GameObject.Find("dirt2").GetComponent<SpriteRenderer>().color.a <=0)
			{
				if(GameObject.Find("mist (0)").GetComponent<SpriteRenderer>().color.a <=0)
				{
					if(GameObject.Find("mist (1)").GetComponent<SpriteRenderer>().color.a <=0)
					{
						if(GameObject.Find("mist (2)").GetComponent<SpriteRenderer>().color.a <=0)
						{
							if(GameObject.Find("mist (3)").GetComponent<SpriteRenderer>().color.a <=0)
							{
								if(GameObject.Find("mist (4)").GetComponent<SpriteRenderer>().color.a <=0)
								{
									if(!flag)
									{
										
										GameObject.Find("rubsound").GetComponent<AudioSource>().Stop();

										// The cloth tweens off to x = 8.35 after one second;
										// meanwhile its collider and Drag component are removed
										// right away, so it stops responding.
										iTween.MoveTo(GameObject.Find("clothcleaning"),iTween.Hash("x",8.35f,"time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,
											"oncompletetarget",gameObject));
										GameObject.Find("clothcleaning").GetComponent<BoxCollider>().enabled=false;
										Destroy(GameObject.Find("clothcleaning").GetComponent<Drag>());
										flag=true;
										// Disables the seven target colliders, places the hand by
										// picbtnn, enables that button and starts the particle and
										// sound feedback.
										for(int i=0;i<=4;i++)
										{
											GameObject.Find("mist ("+i+")").GetComponent<BoxCollider>().enabled=false;
			
										}
										GameObject.Find("dirt1").GetComponent<BoxCollider>().enabled=false;
										GameObject.Find("dirt2").GetComponent<BoxCollider>().enabled=false;
										GameObject.Find ("hand1").transform.localPosition = new Vector2 (-2.53f, 2.17f);
										GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
										GameObject.Find ("picbtnn").GetComponent<tk2dButton> ().enabled = true;
										GameObject.Find ("picbtnn").GetComponent<BoxCollider> ().enabled = true;
										GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
										GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
										GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
									}

								}
							}
						}
					}
				}
			}
		}
	}
}
