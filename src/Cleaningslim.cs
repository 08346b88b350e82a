/*
 * Runs a step-by-step cleaning and repair scene. Start resets shared counters on the GameManager
 * singleton and slides the brush button into view. Each public handler disables its own
 * tk2dButton, moves that button off-screen with iTween, tweens a tool into place and enables the
 * colliders or components the next step uses. Update checks two dirt sprites every frame, and once
 * both are fully transparent it ends the brush step a single time and brings in the screw button.
 * All objects are found by name, so every named object must exist in the scene or the component
 * access throws.
 */
using UnityEngine;

public class Cleaningslim : MonoBehaviour
{
		/// <summary>
		/// Set to true once the brush step finishes, so Update's completion block runs only once
		/// rather than on every later frame where both dirt sprites stay transparent.
		/// </summary>
		bool flag;

		void Start ()
		{
				Camera.main.aspect = 1.5f;
				// Resets the shared GameManager counters to their starting values (ctr to 0; ctr1,
				// ctr2, ctr3 and lensectr1 to 20; count and screwcount to 0), because the
				// singleton keeps the values left by an earlier run of the scene.
				GameManager.Instance.ctr = 0;
				GameManager.Instance.ctr1 = 20;
				GameManager.Instance.ctr2 = 20;
				GameManager.Instance.ctr3 = 20;
				GameManager.Instance.count = 0;
				GameManager.Instance.screwcount = 0;
				GameManager.Instance.lensectr1 = 20;
				flag = false;
				// x -4.18 is the on-screen slot for tool buttons, and Update slides screw_btn to
				// the same x. The handlers park used buttons at x -6.47, or at 6.64 for the
				// magnifier buttons.
				iTween.MoveTo (GameObject.Find ("brush_btn"), iTween.Hash ("x", -4.18f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}

		public void onbrushbtn ()
		{                                //code for brush button to play
				GameObject.Find ("hand5").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("brush_btn").GetComponent<tk2dButton> ().enabled = false;
				// The brush tween uses world coordinates, while the tools below pass "islocal"
				// true, so their x and y are relative to their parent.
				iTween.MoveTo (GameObject.Find ("brush"), iTween.Hash ("x", -3.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				iTween.MoveTo (GameObject.Find ("brush_btn"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}

		public void onscrewbtn ()
		{//code for button of screw
				GameObject.Find ("screw_btn").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -2.37f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("screw_btn"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				// onscrewbtn1 enables this same screw1 collider, so either handler readies screw1.
				GameObject.Find ("screw1").GetComponent<BoxCollider> ().enabled = true;
		}

		public void onscrewbtn1 ()
		{
				GameObject.Find ("screw_btn1").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("screw_driver2"), iTween.Hash ("x", -2.37f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("screw_btn1"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				GameObject.Find ("screw1").GetComponent<BoxCollider> ().enabled = true;
				// Adds a Drag component at runtime, so screw_driver2 has one only after this
				// handler has run.
				GameObject.Find ("screw_driver2").AddComponent<Drag> ();
				// Sets ctr3 to 0, down from the 20 that Start gave it.
				GameManager.Instance.ctr3 = 0;
		}

		public void onscrewdriverbtn ()
		{        //code for our screw driver button when we change the screw
				// Resets the button scale to 1, as the handlers with a ScaleTo all do.
				iTween.ScaleTo (GameObject.Find ("screw_drvr_btn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("screw_drvr_btn").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -2.51f, "y", 1.14f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("screw_drvr_btn"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				GameObject.Find ("screw_driver").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_driver").AddComponent<Drag> ();
				GameObject.Find ("screw3").GetComponent<BoxCollider> ().enabled = true;
				// Sets ctr1 to 0 and ctr to 20. onmagnifierbtn also sets ctr to 20.
				GameManager.Instance.ctr1 = 0;
				GameManager.Instance.ctr = 20;
		}

		public void onscrewdriverbtn1 ()
		{
				iTween.ScaleTo (GameObject.Find ("screw_drvr_btn1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("screw_drvr_btn1").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", -2.51f, "y", 1.14f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("screw_drvr_btn1"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				GameObject.Find ("screw_driver1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_driver1").AddComponent<Drag> ();
				GameObject.Find ("screw3").GetComponent<BoxCollider> ().enabled = true;
				// Makes screw3's collider solid instead of a trigger. Its Rigidbody is destroyed
				// on the next line; Unity removes it at the end of the current frame.
				GameObject.Find ("screw3").GetComponent<BoxCollider> ().isTrigger = false;
				Destroy (GameObject.Find ("screw3").GetComponent<Rigidbody> ());
				// Sets ctr2 to 0, down from Start's 20.
				GameManager.Instance.ctr2 = 0;
		}

		public void onmagnifierbtn ()
		{           //code for magnifier botton when we have to check the dust in something
				iTween.ScaleTo (GameObject.Find ("magnifier_btn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("magnifier_btn").GetComponent<tk2dButton> ().enabled = false;
				// The collider is enabled before the magnifier moves in, so it is active during
				// the one-second tween.
				GameObject.Find ("magcollider").GetComponent<BoxCollider> ().enabled = true;
				iTween.MoveTo (GameObject.Find ("magnifier"), iTween.Hash ("x", -3.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("magnifier_btn"), iTween.Hash ("x", 6.64f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				GameManager.Instance.ctr = 20;
		}

		public void onmagnifierbtn1 ()
		{
				iTween.ScaleTo (GameObject.Find ("magnifier_btn1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("magnifier_btn1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("magcollider1").GetComponent<BoxCollider> ().enabled = true;
				// Unlike onmagnifierbtn, this moves magnifier1 on y rather than x and leaves the
				// GameManager counters unchanged.
				iTween.MoveTo (GameObject.Find ("magnifier1"), iTween.Hash ("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("magnifier_btn1"), iTween.Hash ("x", 6.64f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}

		public void oncircuitbtn ()
		{   //code for circuit chip botton
				iTween.ScaleTo (GameObject.Find ("circuit_btn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("circuit_btn").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("circuitchip"), iTween.Hash ("x", 4.17f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("circuit_btn"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				// The chip collider is enabled as the tween begins.
				GameObject.Find ("circuitchipcollide").GetComponent<BoxCollider> ().enabled = true;
		}

		public void ongluebtn ()
		{      //code for glue gun when we have to stick circuitchip
				iTween.ScaleTo (GameObject.Find ("glue_btn"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("glue_btn").GetComponent<tk2dButton> ().enabled = false;
				// Enables the glue Animator. gluecomplt disables it again.
				GameObject.Find ("glue").GetComponent<Animator> ().enabled = true;
				iTween.MoveTo (GameObject.Find ("glue_btn"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}

		public void ongluebtn1 ()
		{
				iTween.ScaleTo (GameObject.Find ("glue_btn1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
				GameObject.Find ("glue_btn1").GetComponent<tk2dButton> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("glue_btn1"), iTween.Hash ("x", -6.47f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
				// Only glue1 moves here. No Animator or collider is switched, unlike ongluebtn.
				iTween.MoveTo (GameObject.Find ("glue1"), iTween.Hash ("x", 3.87f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}

		public void gluecomplt ()
		{     //after sticking the circuit chip
				GameObject.Find ("glue").GetComponent<Animator> ().enabled = false;
				// Enables circuit_btn again after the glue step and pulses its scale between its
				// current size and 0.9 in a ping-pong loop. oncircuitbtn then disables it and
				// scales it back to 1.
				GameObject.Find ("circuit_btn").GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (GameObject.Find ("circuit_btn"), iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				GameObject.Find ("glue_line").GetComponent<SpriteRenderer> ().enabled = true;
				// Moves the glue tool down to local y -5.56 once the glue line sprite is shown.
				iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("y", -5.56f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}

		public void play ()
		{
				// Requests scene index 4 and then shows an ad in the same call. play1 does the
				// same with scene index 7.
				Application.LoadLevel (4);
				TsAdsManager.ShowUnityAd ();
		}
		public void play1 ()
		{
				Application.LoadLevel (7);
				TsAdsManager.ShowUnityAd ();
		}
		void Update ()
		{         // code to be executed in every frame
				// An alpha of 0 or below means the sprite has faded out completely. Both dirt and
				// dirt1 must reach it, and flag must still be false.
				if (GameObject.Find ("dirt").GetComponent<SpriteRenderer> ().color.a <= 0) {// checking dust
						if (GameObject.Find ("dirt1").GetComponent<SpriteRenderer> ().color.a <= 0 && flag == false) {// checking dust
								GameObject.Find ("rubsound").GetComponent<AudioSource> ().Stop ();
								// The brush moves to x 8.35 after a one-second delay. Its collider
								// and Drag component are removed at once, so it can't be used
								// while it leaves.
								iTween.MoveTo (GameObject.Find ("brush"), iTween.Hash ("x", 8.35f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
								GameObject.Find ("brush").GetComponent<BoxCollider> ().enabled = false;
								Destroy (GameObject.Find ("brush").GetComponent<Drag> ());
								flag = true;
								GameObject.Find ("TaskP1").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("TaskP12").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
								// Disables the dirt colliders and the shared "collider" object so
								// that the finished step takes no more input.
								GameObject.Find ("collider").GetComponent<BoxCollider> ().enabled = false;
								GameObject.Find ("dirt").GetComponent<BoxCollider> ().enabled = false;
								GameObject.Find ("dirt1").GetComponent<BoxCollider> ().enabled = false;
								// Brings in the screw button at the same on-screen x that Start
								// used for the brush button, which starts the next step.
								iTween.MoveTo (GameObject.Find ("screw_btn"), iTween.Hash ("x", -4.18f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
						}
				}
				// Sets landscape-left orientation every frame, whatever state the dirt checks are
				// in.
				Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
}
