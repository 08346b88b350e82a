/*
 * Runs one scene as a chain of taps, where each public method answers a button and switches which
 * buttons and colliders are live for the next step. onplay unlocks left and right, picchange
 * cycles four pictures before unlocking stop, and onstop slides in the cleaner and cloth buttons.
 * Those two buttons turn on colliders for five mist objects and two dirt objects. Update polls
 * those seven sprites every frame and, once all are transparent, runs a completion block a single
 * time, guarded by flag.
 */
using UnityEngine;
using System.Collections;

public class Batteryscene : MonoBehaviour {
	public Sprite[] pics;
	/// <summary>
	/// Index into pics of the next sprite to show; picchange advances it and wraps it to 0 after
	/// four steps.
	/// </summary>
	public int i;
	/// <summary>
	/// Becomes true once Update's completion block has run, so that block cannot fire again on
	/// later frames while the sprites stay transparent.
	/// </summary>
	bool flag;

	// Use this for initialization
	void Start () {
		Camera.main.aspect=1.5f;
		// The GameManager counters are set to zero on each load of this scene.
		GameManager.Instance.count=0;
		GameManager.Instance.count1=0;
		GameManager.Instance.ctr=0;
		flag=false;
	}
	public void onlensebtn()
	{
		
		// Disabling the button first stops it from being tapped again while the three one-second
		// tweens below run.
		GameObject.Find ("lense_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("lense2"), iTween.Hash ("x", 3.75f, "y", -0.92f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("lense_btn"), iTween.Hash ("x",5.82f, "y", -2.46f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("lenscollide"), iTween.Hash ("x", 0.55f, "y", -1.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("lenscollide").GetComponent<BoxCollider> ().enabled = true;
	}
	public void onplay()
	{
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

	public void play()
	{
		Application.LoadLevel (5);
	}
	/// <summary>
	/// Shows pics[i] and only then advances i, so pics needs at least four entries. Example: from i
	/// = 0, taps show sprites 0, 1, 2 and 3; the fourth tap pushes i to 4, which resets it to 0 and
	/// brings up the hand hint and the stop button.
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
	/// Ends the picture step by hiding the picture and hand, locking stop, left and right, and
	/// sliding the cleaner and cloth buttons in to x = -4.04.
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
		// The inclusive bound covers mist (0) through mist (4), five objects.
		for (int i=0; i<=4; i++) {
			GameObject.Find ("mist ("+i+")").GetComponent<BoxCollider> ().enabled = true;
		}
	}
	public void oncloth()
	{
		GameObject.Find ("cloth_btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("cloth_btn"), iTween.Hash ("x",-6.18f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("clothcleaning"), iTween.Hash ("x",4.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Each mist object is retagged "dirt" and its collider re-enabled, and dirt1 and dirt2 are
		// opened too, so all seven objects Update watches get live colliders.
		for (int i=0; i<=4; i++) {
			GameObject.Find ("mist ("+i+")").tag = "dirt";
			GameObject.Find ("mist ("+i+")").GetComponent<BoxCollider> ().enabled = true;
			}

		GameObject.Find ("dirt1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("dirt2").GetComponent<BoxCollider>().enabled=true;

	}
	
	// Update is called once per frame
	void Update () {

		// The nested checks pass only when dirt1, dirt2 and mist (0) to mist (4) all have sprite
		// alpha at or below zero; the first sprite still visible ends the chain for this frame.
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

										// The cloth slides out to x = 8.35 after a one-second
										// delay. Its collider and Drag component are removed at
										// once, so it can no longer be moved during that delay.
										iTween.MoveTo(GameObject.Find("clothcleaning"),iTween.Hash("x",8.35f,"time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,
											"oncompletetarget",gameObject));
										GameObject.Find("clothcleaning").GetComponent<BoxCollider>().enabled=false;
										Destroy(GameObject.Find("clothcleaning").GetComponent<Drag>());
										flag=true;
										// Locks all seven targets again, then moves the hand to
										// picbtnn, unlocks that button and plays the particle and
										// sound feedback.
										for(int i=0;i<=4;i++)
										{
											GameObject.Find("mist ("+i+")").GetComponent<BoxCollider>().enabled=false;
			
										}
										GameObject.Find("dirt1").GetComponent<BoxCollider>().enabled=false;
										GameObject.Find("dirt2").GetComponent<BoxCollider>().enabled=false;
										GameObject.Find ("hand1").transform.localPosition = new Vector2 (-2.88f, 1.52f);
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
		// Landscape-left orientation is set again on every frame, not only at start.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
