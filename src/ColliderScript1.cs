/*
 * Runs a step-by-step repair scene by reacting to trigger contacts between dragged tools, parts
 * and target colliders. OnTriggerEnter returns IEnumerator, so Unity runs it as a coroutine, and
 * each matching branch can play a timed sequence of iTween moves, sounds and animations. A branch
 * is picked by pairing the other collider's name or tag with this object's own name or tag, so one
 * script placed on many objects gives each of them its own role. Steps hand off by disabling the
 * colliders they used and enabling the next part's collider. Progress is counted in shared
 * GameManager.Instance fields such as ctr, ctr1, ctr2, count, count1 and screwcount, while hint
 * sprites named hand to hand4 are hidden when a step starts and shown or moved when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Every object carrying this script runs the same OnTriggerEnter, and only the branches whose name
/// or tag tests match that object do anything, so the behaviour comes from scene naming: renaming
/// an object in the scene takes it out of its step without any error.
/// </summary>
public class ColliderScript1 : MonoBehaviour
{
	/// <summary>
	/// Assigned in the Inspector rather than looked up, because GameObject.Find returns only active
	/// objects and this panel has to be activated from an inactive state; the magnifier step
	/// activates it and the last screw_driver1 step deactivates it.
	/// </summary>
	public GameObject magbg;
	/// <summary>
	/// Panel activated by the magnifier1 drop; it is held as a field for the same reason as magbg.
	/// </summary>
	public GameObject magbg1;
	/// <summary>
	/// Activated at the end of the lense2 step, after the old battery sprites are hidden and the
	/// two dirt sprites shown.
	/// </summary>
	public GameObject lensebg;
	/// <summary>
	/// Activated when magnifier11 reaches lidcollider, after the task particles and sound start.
	/// </summary>
	public GameObject flash1;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Unity starts this as a new coroutine on every trigger entry, which needs at least one of the
	/// pair to be a trigger and at least one to have a Rigidbody. The ifs are not chained with
	/// else, so every test is evaluated, and the name pairs are what keep branches apart. Because
	/// each entry starts its own coroutine, most branches disable a collider straight away; without
	/// that, repeated overlaps at the contact would replay the same sequence in parallel.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other)
	{
		// Rubbing with the object named collider: each entry resets RGB to white and lowers the
		// dirt's alpha by 0.1. From alpha 1, ten separate entries bring it to 0; no lower bound is
		// applied here, and the dirt keeps its collider so it can be rubbed again.
		if (other.gameObject.tag == "dirt" && gameObject.name == "collider") {
			GameObject.Find ("rubsound").GetComponent<AudioSource> ().Play ();
			other.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, other.GetComponent<SpriteRenderer> ().color.a - 0.1f);
		}
		// First screw of the first pair. The driver snaps onto the screw, turns for 2 s and
		// springs back, and only then is screw2's collider enabled, so the pair has to be done in
		// order.
		if (other.gameObject.name == "screw1" && gameObject.name == "screw_driver") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			// ctr is also incremented by the mist and screwl steps, and the mist step compares it
			// with 5.
			GameManager.Instance.ctr++;
			// Disabled first, so further overlaps with this screw cannot start the sequence again
			// while it is still running.
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// No islocal key, so x and y are world coordinates; the z position is left unchanged.
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -0.3f, "y", -1.05f, "time", 1f, "easetype", iTween.EaseType.linear));
			// Removing Drag keeps the player from pulling the driver away mid-animation; a fresh
			// Drag is added when the sequence ends.
			Destroy (gameObject.GetComponent<Drag> ());
			// The wait matches the 1 s move, so the turning animation starts only once the driver
			// sits on the screw.
			yield return new WaitForSeconds (1f);
			// Sound and Animator run together for the 2 s wait and are both stopped afterwards;
			// the Animator is enabled only inside this window.
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			// Only x is given for the driver, so it springs back horizontally at its current
			// height, while the screw slides out to a local resting point.
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -2.37f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("screw1"), iTween.Hash ("x", -4.37f, "y", -1.45f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			// A new Drag instance, so nothing the removed one held carries over.
			gameObject.AddComponent<Drag> ();
			// Arms the next screw only now, which keeps just one screw of the pair reachable at a
			// time.
			GameObject.Find ("screw2").GetComponent<BoxCollider> ().enabled = true;
		}



		// Second screw of the pair. Unlike screw1 it does not touch ctr, and it ends the pair by
		// sending the driver off to world x 8.5 and switching off the driver's own collider
		// instead of restoring Drag.
		if (other.gameObject.name == "screw2" && gameObject.name == "screw_driver") {

			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", 1.8f, "y", -1.16f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			// One more second passes after the sound stops before the driver and screw move away.
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", 8.5f, "y", -2.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("screw2"), iTween.Hash ("x", -4.28f, "y", -2.13f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			// With its own collider off, this driver takes part in no further contacts.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1f);
			// Shows and animates the hand1 hint, then makes the lens touchable for the next stage.
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("hand1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("lense").GetComponent<BoxCollider> ().enabled = true;
			// lensectr1 is set to 0 for this lens step and to 1 in the later screw6/screw_driver1
			// step. Dragging the lens reads it to choose where the lens goes.
			GameManager.Instance.lensectr1 = 0;
		
		}
		// Magnifier dropped on magcollider: both colliders go off and Drag is removed, so the
		// magnifier stays where it lands and this branch runs once.
		if (other.gameObject.name == "magcollider" && gameObject.transform.name == "magnifier") {
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());

			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// islocal is true, so 0.68, -1.95 is relative to the magnifier's parent.
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0.68f, "y", -1.95f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			// Activated only after the 1 s move has finished, so the panel appears with the
			// magnifier already in place.
			magbg.SetActive (true);
			// pingPong keeps scaling the button between its size and 0.9 until the tween is
			// stopped or replaced; nothing in this file stops it.
			iTween.ScaleTo (GameObject.Find ("screw_drvr_btn"), iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		}
		// Start of the chain screw3 to screw6 with the object named screw_driver. ctr1 is
		// incremented, and ctr is overwritten with 20 whatever it held before. The steps match the
		// screw1 branch with different positions.
		if (other.gameObject.name == "screw3" && gameObject.name == "screw_driver") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr1++;
			GameManager.Instance.ctr = 20;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -0.9f, "y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			// The driver returns to world -2.45, 1.78, the rest point used by every link of this
			// chain.
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("screw3"), iTween.Hash ("x", 1.62f, "y", -0.01f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			// Hands control to screw4; screw4, screw5 and screw6 are reached in this pass only
			// through this chain.
			GameObject.Find ("screw4").GetComponent<BoxCollider> ().enabled = true;


		}
		// Same shape as the screw3 link with its own positions. Across the chain ctr1 is raised by
		// three, by screw3, screw4 and screw5; screw6 does not touch it.
		if (other.gameObject.name == "screw4" && gameObject.name == "screw_driver") {

			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr1++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", 0.1f, "y", 0.68f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("screw4"), iTween.Hash ("x", 1.98f, "y", 0.71f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			GameObject.Find ("screw5").GetComponent<BoxCollider> ().enabled = true;


		}

		// Third link; its last line arms screw6.
		if (other.gameObject.name == "screw5" && gameObject.name == "screw_driver") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr1++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", 1.85f, "y", -0.23f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("screw5"), iTween.Hash ("x", 2.36f, "y", -0.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			GameObject.Find ("screw6").GetComponent<BoxCollider> ().enabled = true;


		}
		// Last link: it leaves ctr1 alone, sends the driver off to world x 8.5, disables the
		// driver's collider, and opens the circuit_mag step.
		if (other.gameObject.name == "screw6" && gameObject.name == "screw_driver") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", 0.26f, "y", -1.98f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);
			// Here the screw is moved before the driver, the reverse of the earlier links; both
			// tweens start in the same frame, so the order has no visible effect.
			iTween.MoveTo (GameObject.Find ("screw6"), iTween.Hash ("x", 2.8f, "y", 0.171f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("screw_driver"), iTween.Hash ("x", 8.5f, "y", -2.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1f);
			// circuit_mag becomes touchable and starts pulsing at 1.1 to mark it as the next
			// target.
			GameObject.Find ("circuit_mag").GetComponent<BoxCollider> ().enabled = true;
			iTween.ScaleTo (GameObject.Find ("circuit_mag"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));

		}
		// circuit_mag meets chip. This branch has no yield, so all of it runs in the contact
		// frame: the chip sprite is shown, circuit_mag and the crack are hidden, both colliders go
		// off, and the four hole sprites are hidden until the circuitchip step shows them again.
		if (other.gameObject.name == "chip" && gameObject.name == "circuit_mag") {

			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("circuit_crack").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("screw_hole2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("screw_hole3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("screw_hole4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("screw_hole5").GetComponent<SpriteRenderer> ().enabled = false;


				// Pulses the glue button and enables its tk2dButton component so it can be
				// pressed.
				iTween.ScaleTo (GameObject.Find ("glue_btn"), iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				GameObject.Find ("glue_btn").GetComponent<tk2dButton> ().enabled = true;
			

		}
		// circuitchip placed on circuitchipcollide: circuit_mag is scaled back to 1.0, the target
		// sprite is shown and the dragged one hidden, and screws 3 to 6 are prepared for
		// refitting.
		if (other.gameObject.name == "circuitchipcollide" && gameObject.name == "circuitchip") {
			iTween.ScaleTo (GameObject.Find ("circuit_mag"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			// A Vector2 converts to a Vector3 with z 0, so each hole also gets local z 0 along
			// with the given x and y.
			GameObject.Find ("screw_hole2").transform.localPosition = new Vector2(-0.851f,-0.491f);
			GameObject.Find ("screw_hole3").transform.localPosition = new Vector2(0.211f,1.03f);
			GameObject.Find ("screw_hole4").transform.localPosition = new Vector2(1.95f,0.14f);
			GameObject.Find ("screw_hole5").transform.localPosition = new Vector2(0.38f,-1.61f);
				// The holes become visible and touchable again after being hidden in the chip
				// step.
				GameObject.Find ("screw_hole2").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("screw_hole3").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("screw_hole4").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("screw_hole5").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("screw_hole2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_hole3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_hole4").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_hole5").GetComponent<BoxCollider> ().enabled = true;
				// Each of screws 3 to 6, whose colliders were disabled during the removal chain,
				// gets Drag and ColliderScript, an enabled collider and a 1.1 pulse, so all four
				// can be dragged at once and in any order.
				GameObject.Find ("screw3").AddComponent<Drag> ();
				GameObject.Find ("screw4").AddComponent<Drag> ();
				GameObject.Find ("screw5").AddComponent<Drag> ();
				GameObject.Find ("screw6").AddComponent<Drag> ();
				GameObject.Find ("screw3").AddComponent<ColliderScript> ();
				GameObject.Find ("screw4").AddComponent<ColliderScript> ();
				GameObject.Find ("screw5").AddComponent<ColliderScript> ();
				GameObject.Find ("screw6").AddComponent<ColliderScript> ();
				GameObject.Find ("screw3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw4").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw5").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw6").GetComponent<BoxCollider> ().enabled = true;
				// The hole branches below scale a screw back to 1.0 once it is placed.
				iTween.ScaleTo (GameObject.Find ("screw3"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("screw4"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("screw5"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("screw6"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));


		}


		// screw3 dropped on screw_hole2: the pulse is answered with a scale to 1.0, both colliders
		// go off, Drag is removed and count rises by one. The four hole branches differ only in
		// names and resting positions.
		if (other.gameObject.name == "screw_hole2" && gameObject.name == "screw3") {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", -2.26f, "y", -0.23f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			Destroy (gameObject.GetComponent<Drag> ());
			// count is raised before the wait but read after it, so the test sees increments made
			// by other screws during that second. With count at 0 before the first screw, the
			// fourth screw placed makes it 4 and slides screw_drvr_btn1 in.
			GameManager.Instance.count += 1;
			yield return new WaitForSeconds (1f);
			// If more than one waiting branch reads 4, each starts the same move to the same
			// point.
			if (GameManager.Instance.count == 4) {
				iTween.MoveTo (GameObject.Find ("screw_drvr_btn1"), iTween.Hash ("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}
		}
		// Same as the screw3 branch, for screw4 on screw_hole3.
		if (other.gameObject.name == "screw_hole3" && gameObject.name == "screw4") {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", -1.2f, "y", 1.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			Destroy (gameObject.GetComponent<Drag> ());
			GameManager.Instance.count += 1;
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.count == 4) {
				iTween.MoveTo (GameObject.Find ("screw_drvr_btn1"), iTween.Hash ("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}
		}
		// Same as the screw3 branch, for screw5 on screw_hole4.
		if (other.gameObject.name == "screw_hole4" && gameObject.name == "screw5") {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", 0.54f, "y", 0.41f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			Destroy (gameObject.GetComponent<Drag> ());
			GameManager.Instance.count += 1;
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.count == 4) {
				iTween.MoveTo (GameObject.Find ("screw_drvr_btn1"), iTween.Hash ("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}
		}
		// Same as the screw3 branch, for screw6 on screw_hole5.
		if (other.gameObject.name == "screw_hole5" && gameObject.name == "screw6") {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", -1.03f, "y", -1.35f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			Destroy (gameObject.GetComponent<Drag> ());
			GameManager.Instance.count += 1;
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.count == 4) {
				iTween.MoveTo (GameObject.Find ("screw_drvr_btn1"), iTween.Hash ("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}
		}

		// Second pass over screws 3 to 6 with screw_driver1, and ctr2 counts screw3, screw4 and
		// screw5. Unlike the first pass, the screws are not moved away; the driver turns them
		// where they sit.
		if (other.gameObject.name == "screw3" && gameObject.name == "screw_driver1") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr2++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", -0.9f, "y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			// Besides being enabled, screw4's collider is made non-trigger and its Rigidbody
			// removed. Trigger events need a trigger and a Rigidbody somewhere in the pair, so the
			// next contact now depends on how the driver itself is set up.
			GameObject.Find ("screw4").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("screw4").GetComponent<BoxCollider> ().isTrigger = false;
			Destroy (GameObject.Find ("screw4").GetComponent<Rigidbody> ());

		}
		// Second link of the screw_driver1 pass; it changes screw5 the same way.
		if (other.gameObject.name == "screw4" && gameObject.name == "screw_driver1") {

			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr2++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", 0.1f, "y", 0.68f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			GameObject.Find ("screw5").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("screw5").GetComponent<BoxCollider> ().isTrigger = false;
			Destroy (GameObject.Find ("screw5").GetComponent<Rigidbody> ());
		}

		// Third link of the screw_driver1 pass; it changes screw6 the same way.
		if (other.gameObject.name == "screw5" && gameObject.name == "screw_driver1") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr2++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", 1.85f, "y", -0.23f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			GameObject.Find ("screw6").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("screw6").GetComponent<BoxCollider> ().isTrigger = false;
			Destroy (GameObject.Find ("screw6").GetComponent<Rigidbody> ());

		}
		// Last screw of the second pass. ctr2 is not touched; after the driver leaves, the tool
		// buttons and the magnifier are hidden, magbg is closed, and the lens step is set up with
		// lensectr1 at 1.
		if (other.gameObject.name == "screw6" && gameObject.name == "screw_driver1") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", 0.26f, "y", -1.98f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();

			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("screw_driver1"), iTween.Hash ("x", 8.5f, "y", -2.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1f);
			// screw_btn, brush_btn, magnifier and hand lose their sprites, but only screw_btn also
			// loses its collider.
			GameObject.Find ("screw_btn").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("brush_btn").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("screw_btn").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("magnifier").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;

			yield return new WaitForSeconds (1f);
			// magbg closes only after one more second, once the driver has gone.
			magbg.SetActive (false);
			GameObject.Find ("lense").GetComponent<BoxCollider> ().enabled = true;
			// The lens gets Drag1 here, not the Drag used by the other parts.
			GameObject.Find("lense").AddComponent<Drag1>();
			GameManager.Instance.lensectr1 = 1;
			GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("hand4").GetComponent<Animator> ().enabled = true;
		}
		// screw1 dropped on screw_hole. No yield here, so it all happens in the contact frame. The
		// test follows the increment directly, so with screwcount starting at 0, the drop that
		// makes it 2, whichever screw that is, slides screw_btn1 in.
		if (other.gameObject.name == "screw_hole" && gameObject.name == "screw1") {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameManager.Instance.screwcount++;
			Destroy (gameObject.GetComponent<Drag> ());
			iTween.MoveTo (gameObject, iTween.Hash ("x", -0.27f, "y", -0.39f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			if (GameManager.Instance.screwcount == 2) {
				iTween.MoveTo (GameObject.Find ("screw_btn1"), iTween.Hash ("x", -4.16f, "y", -1.25f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}
		}
		// Mirror of the screw1 branch, for screw2 on screw_hole1.
		if (other.gameObject.name == "screw_hole1" && gameObject.name == "screw2") {
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameManager.Instance.screwcount++;
			Destroy (gameObject.GetComponent<Drag> ());
			iTween.MoveTo (gameObject, iTween.Hash ("x", 1.73f, "y", -0.502f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			if (GameManager.Instance.screwcount == 2) {
				iTween.MoveTo (GameObject.Find ("screw_btn1"), iTween.Hash ("x", -4.16f, "y", -1.25f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			}
		}
		// Tightening pass over screw1 and screw2 with screw_driver2, and both increment ctr3. The
		// driver positions match the first screw_driver pair.
		if (other.gameObject.name =="screw1" && gameObject.name == "screw_driver2") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr3++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver2"), iTween.Hash ("x", -0.3f, "y", -1.05f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver2"), iTween.Hash ("x", -2.37f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

			yield return new WaitForSeconds (1f);
			GameObject.Find("screw_driver2").AddComponent<Drag> ();
			GameObject.Find ("screw2").GetComponent<BoxCollider> ().enabled = true;

		}



		// Ends the pair: the driver is thrown to world x -8.3 without getting Drag back, and
		// magnifier_btn1 then slides in to x 4.14 with an elastic ease.
		if (other.gameObject.name == "screw2" && gameObject.name == "screw_driver2") {

			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr3++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver2"), iTween.Hash ("x", 1.8f, "y", -1.16f, "time", 1f, "easetype", iTween.EaseType.linear));
			Destroy (gameObject.GetComponent<Drag> ());
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver2"), iTween.Hash ("x", - 8.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("magnifier_btn1"), iTween.Hash ("x", 4.14f,"time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}
		// Second magnifier drop, onto magcollider1. Like the magnifier branch it switches off both
		// colliders, but it moves in world coordinates and activates magbg1 without starting a
		// pulse.
		if (other.gameObject.name == "magcollider1" && gameObject.name == "magnifier1") {
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", 2.5f, "y", -0.27f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			magbg1.SetActive (true);
		}
		// glue1 dropped on broken_dailer1: the glue moves into place, then the gluepart particles
		// play for about 3 s while layer1 grows in three 1 s steps.
		if (other.gameObject.name == "broken_dailer1" && gameObject.name == "glue1") {
			Destroy (gameObject.GetComponent<Drag> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", 2.62f, "y", 0.09f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("gluepart").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1f);
			// SpriteRenderer.size is visible only in Sliced or Tiled draw mode; the width stays
			// 0.15 while the height goes 0.1, 0.2, 0.26.
			GameObject.Find ("layer1").GetComponent<SpriteRenderer> ().size = new Vector2(0.15f,0.1f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("layer1").GetComponent<SpriteRenderer> ().size = new Vector2(0.15f,0.2f);
			yield return new WaitForSeconds (1f);
			GameObject.Find ("layer1").GetComponent<SpriteRenderer> ().size = new Vector2(0.15f,0.26f);
			GameObject.Find ("gluepart").GetComponent<ParticleSystem> ().Stop ();

			yield return new WaitForSeconds (1f);
			// The glue leaves to world x 9.15, then broken_dailer1 gets Drag so it can be moved
			// next, and the hint is placed at local 0.61, 0.31.
			iTween.MoveTo (gameObject, iTween.Hash ("x", 9.15f, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("broken_dailer1").AddComponent<Drag> ();

			GameObject.Find("hand").transform.localPosition = new Vector2(0.61f,0.31f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}

		// lid dropped on the object named collider. Destroy removes the hint's Animator entirely
		// rather than disabling it, and both colliders go off while the lid slides into place.
		if (other.gameObject.name =="collider" && gameObject.name == "lid") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("hand").GetComponent<Animator> ());
			Destroy (gameObject.GetComponent<Drag> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", -3.61f, "y", -1.13f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			// Enables oldbattery1 to oldbattery6; the bound 7 is exclusive. If any name is not
			// found, Find returns null and the line throws.
			for (int i = 1; i < 7; i++) {
				GameObject.Find ("oldbattery" + i).GetComponent<BoxCollider> ().enabled = true;
			}
			GameObject.Find("hand").transform.localPosition = new Vector2 (-2.38f,0.53f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			// The collider was switched off at the start of the step so the lid's arrival could
			// not trigger again; it is turned back on to receive the old batteries.
			other.gameObject.GetComponent<BoxCollider> ().enabled = true;

		}

		// Old batteries are matched by tag, so any object tagged oldbattery counts. count rises by
		// one per battery and is read after the 1 s move.
		if (other.gameObject.name =="collider" && gameObject.tag == "oldbattery") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.count++;
			Destroy (gameObject.GetComponent<Drag> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (gameObject, iTween.Hash ("x", -3.91f, "y", -2.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1f);

			// With count at 0 beforehand, the sixth battery makes it 6: the six new batteries
			// slide to local x 3.58, and the collider moves to local x -1.79 and is enabled again
			// to receive them.
			if (GameManager.Instance.count == 6) {
				other.gameObject.GetComponent<BoxCollider> ().enabled = false;
				for (int i = 1; i < 7; i++) {
					iTween.MoveTo (GameObject.Find ("newbattery" + i), iTween.Hash ("x", 3.58f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				}
				iTween.MoveTo (GameObject.Find ("collider"), iTween.Hash ("x", -1.79f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("collider").GetComponent<BoxCollider> ().enabled = true;
				yield return new WaitForSeconds (1f);
				GameObject.Find("hand").transform.localPosition = new Vector2 (3.47f,-0.17f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		// New batteries are also matched by tag, and count1 counts them apart from count.
		// sortingOrder goes up by one for the move so the battery draws above its neighbours, then
		// is set to 2 once it is in its slot.
		if (other.gameObject.name == "collider" && gameObject.tag == "newbattery") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = gameObject.GetComponent<SpriteRenderer>().sortingOrder+1;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());
			GameManager.Instance.count1++;


			// Each battery has its own slot at local x -1.79, with y stepping down from -0.82 to
			// -2.137 by roughly 0.25 to 0.28 per slot.
			if (gameObject.name == "newbattery1") {
				
				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.79f, "y", -0.82f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			}
			if (gameObject.name == "newbattery2") {

				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.79f, "y", -1.1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			}
			if (gameObject.name == "newbattery3") {

				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.79f, "y", -1.36f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			}
			if (gameObject.name == "newbattery4") {

				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.79f, "y", -1.63f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			}
			if (gameObject.name == "newbattery5") {

				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.79f, "y", -1.88f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			}
			if (gameObject.name == "newbattery6") {

				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.79f, "y", -2.137f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1f);
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			}

			// The test comes after the slot wait, so it reads count1 as it stands 1 s after this
			// drop. At 6 the task effects play, the collider closes, the lid moves back and the
			// lens step is armed.
			if (GameManager.Instance.count1 == 6) {
				GameObject.Find ("TaskP1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("TaskP12").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
				other.gameObject.GetComponent<BoxCollider> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("lid"), iTween.Hash ("x", -1.78f, "y", -1.55f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				// The hint moves to local 0.369, 0.53, and both lense1 and lenscollide get their
				// colliders back.
				GameObject.Find("hand").transform.localPosition = new Vector2 (0.369f,0.53f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("lense1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("lenscollide").GetComponent<BoxCollider> ().enabled = true;

			}
		}


		// lense1 dropped on lenscollide: lense1 moves to local 5.94, -1.11, lense_btn slides in,
		// and lense2 starts pulsing at 0.5 to mark the next part.
		if (other.gameObject.name == "lenscollide" && gameObject.name == "lense1") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());
			iTween.MoveTo (GameObject.Find ("lense1"), iTween.Hash ("x", 5.94f, "y", -1.11f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("lense_btn"), iTween.Hash ("x", 4.11f, "y",-2.46f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			iTween.ScaleTo (GameObject.Find ("lense2"), iTween.Hash ("x", 0.5f, "y", 0.5f, "time", 0.5f, "looptype", iTween.LoopType.pingPong, "islocal", true));
		
		}

		// lense2 on the same lenscollide, which the lense1 branch switched off, so its collider
		// has to be enabled again before this runs. The pulse is answered with a scale to 0.7,
		// lense2 moves into place, the old batteries are hidden, and after 1.5 s the two dirt
		// sprites and lensebg appear.
		if (other.gameObject.name == "lenscollide" && gameObject.name == "lense2") {

		
			iTween.ScaleTo (GameObject.Find ("lense2"), iTween.Hash ("x", 0.7f, "y", 0.7f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());



			iTween.MoveTo (GameObject.Find ("lense2"), iTween.Hash ("x", 0.66f, "y", -1.24f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			// Hides the sprites of the six old batteries; their colliders are left as they are.
			for (int i = 1; i < 7; i++) {
				GameObject.Find ("oldbattery" + i).GetComponent<SpriteRenderer>().enabled = false;
			}
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("dirt1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("dirt2").GetComponent<SpriteRenderer> ().enabled = true;
			lensebg.SetActive (true);
		}

		// spraycollide touching an object tagged mist: the mist's collider closes, so each mist
		// counts only once, and its sprite is shown. ctr is read 1 s later; at 5 the spray loses
		// Drag and leaves, and cloth_btn's tk2dButton is enabled. With ctr at 0 at the first mist,
		// five mists reach 5.
		if (other.gameObject.tag == "mist" && gameObject.name == "spraycollide") {
			GameObject.Find("spraysound").GetComponent<AudioSource>().Play();
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			GameManager.Instance.ctr++;
			yield return new WaitForSeconds(1f);
			if (GameManager.Instance.ctr == 5) {
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				Destroy (GameObject.Find ("spray").GetComponent<Drag> ());
				iTween.MoveTo (GameObject.Find ("spray"), iTween.Hash ("x", 8.56f, "y", -1.48f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("cloth_btn").GetComponent<tk2dButton> ().enabled = true;
			}
		}

		// Cloth rubbing, like the collider branch but 0.07 per entry: from alpha 1, fifteen
		// entries take it to about 0 (15 × 0.07 = 1.05).
		if (other.gameObject.tag == "dirt" && gameObject.name == "clothcleaning") {
			GameObject.Find ("rubsound").GetComponent<AudioSource> ().Play ();
			other.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, other.GetComponent<SpriteRenderer> ().color.a - 0.07f);
		}

		// screwl with screw_driver3: the driver moves in and animates for 2 s without the screw
		// sound, then both move to local rest points and screwl1 is armed.
		if (other.gameObject.name == "screwl" && gameObject.name == "screw_driver3") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());
			iTween.MoveTo (gameObject, iTween.Hash ("x", -1.09f, "y", -1.97f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver3"), iTween.Hash ("x", -2.46f, "y", -2.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("screwl"), iTween.Hash ("x", 3.75f, "y", -2.41f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			GameObject.Find ("screwl1").GetComponent<BoxCollider> ().enabled = true;
		}



		// screwl1 finishes the pair: the screw sound plays, screwl1 and the driver move aside, the
		// task effects play, and the lid step is armed with the hint at local -0.04, 0.97.
		if (other.gameObject.name == "screwl1" && gameObject.name == "screw_driver3") {

			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());

			iTween.MoveTo (GameObject.Find ("screw_driver3"), iTween.Hash ("x", 1.29f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screwl1"), iTween.Hash ("x", 2.2f, "y", -2.43f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("screw_driver3"), iTween.Hash ("x", -5.7f, "y", -2.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("TaskP1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskP12").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(-0.04f,0.97f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("lidd").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("lidcollider").GetComponent<BoxCollider> ().enabled = true;
		}

		// lidd dropped on lidcollider: both colliders close, lidd moves to local 3.19, -0.32, and
		// magnifier_btn is enabled and pulses at 0.8.
		if (other.gameObject.name == "lidcollider" && gameObject.name == "lidd") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;

			Destroy (gameObject.GetComponent<Drag> ());
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("lidd"), iTween.Hash ("x", 3.19f, "y", -0.32f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("magnifier_btn").GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo (GameObject.Find ("magnifier_btn"), iTween.Hash ("x", 0.8f, "y", 0.8f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));

		}


		// magnifier11 reuses lidcollider as its drop target. That collider is disabled by the lidd
		// step and enabled again by Flashscene.onmagnifier.
		if (other.gameObject.name == "lidcollider" && gameObject.name == "magnifier11") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;

			Destroy (gameObject.GetComponent<Drag> ());
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Moves to local 0.03, -1.61 and waits 1 s before the task effects and flash1.
			iTween.MoveTo (GameObject.Find ("magnifier11"), iTween.Hash ("x", 0.03f, "y", -1.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("TaskP1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskP12").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			flash1.SetActive (true);

		}
		// Colour matching: the blue, green and red branches each add one to count and show their
		// colour sprite. Each waits 1 s and then reads count, and a branch that reads 3 runs the
		// shared closing block.
		if (other.gameObject.name == "blue_right" && gameObject.name == "bcollide") {
			GameManager.Instance.count++;
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("blue").GetComponent<SpriteRenderer> ().enabled = true;

			yield return new WaitForSeconds (1f);

			if (GameManager.Instance.count == 3) {
				// Once flash_base1 is inactive, GameObject.Find no longer returns it. The block
				// shows the three l sprites, hides the six (1) sprites and magnifier11, slides
				// lidd back to local x 0 over 2 s, and re-arms screwl and screwl1 as draggable
				// triggers.
				GameObject.Find ("flash_base1").SetActive (false);
				GameObject.Find ("bluel").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("greenl").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("redl").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blue_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("blue_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("red_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("red_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("green_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("green_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("magnifier11").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("lidd"), iTween.Hash ("x", 0f, "y", -0.32f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("screwl").AddComponent<Drag> ();
				GameObject.Find ("screwl1").AddComponent<Drag> ();
				// Setting isTrigger lets the screws raise trigger events when they are dropped on
				// their holes.
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screwl1").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screwl1").GetComponent<BoxCollider> ().enabled = true;
			}
		}

		// Green version of the blue branch; its hint is hand2 and its closing block is the same.
		if (other.gameObject.name == "green_right" && gameObject.name == "gcollide") {
			GameManager.Instance.count++;
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("green").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);

			if (GameManager.Instance.count == 3) {
				GameObject.Find ("flash_base1").SetActive (false);
				GameObject.Find ("bluel").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("greenl").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("redl").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blue_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("blue_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("red_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("red_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("green_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("green_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("magnifier11").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("lidd"), iTween.Hash ("x", 0f, "y", -0.32f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("screwl").AddComponent<Drag> ();
				GameObject.Find ("screwl1").AddComponent<Drag> ();
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screwl1").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screwl1").GetComponent<BoxCollider> ().enabled = true;				
			}
		}

		// Red version of the blue branch; its hint is hand1 and its closing block is the same.
		if (other.gameObject.name == "red_right" && gameObject.name == "rcollide") {
			GameManager.Instance.count++;
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("red").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (1f);
			if (GameManager.Instance.count == 3) {
				GameObject.Find ("flash_base1").SetActive (false);
				GameObject.Find ("bluel").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("greenl").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("redl").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blue_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("blue_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("red_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("red_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("green_left (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("green_right (1)").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("magnifier11").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("lidd"), iTween.Hash ("x", 0f, "y", -0.32f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("screwl").AddComponent<Drag> ();
				GameObject.Find ("screwl1").AddComponent<Drag> ();
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screwl1").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screwl1").GetComponent<BoxCollider> ().enabled = true;			}
		}
		// Dropping either screw on its hole disables both holes, then moves the screw in over 2 s.
		// ctr1 counts the two drops, and at 2 the screw_driver4 slides in and screwl's collider is
		// re-enabled to start the tightening pass. Both holes close on the first drop, and picking
		// up either screw opens both again (Drag), so the second screw still reaches its hole.
		// ctr1 must be at 0 when this step starts.
		if (other.gameObject.name == "screw_holel" && gameObject.name == "screwl") {
			GameObject.Find ("screw_holel").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("screw_holel1").GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());
			// This move takes 2 s and is not awaited, so when ctr1 reaches 2 the driver starts
			// while the screw may still be sliding.
			iTween.MoveTo (GameObject.Find ("screwl"), iTween.Hash ("x", -1.18f, "y", -1.95f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameManager.Instance.ctr1 += 1;
			if (GameManager.Instance.ctr1 == 2) {
				iTween.MoveTo (GameObject.Find ("screw_driver4"), iTween.Hash ("x", -2.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				// Only screwl's collider reopens, so the driver pass has to start with screwl;
				// screwl1 is reopened at the end of the screwl/screw_driver4 branch.
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().enabled = true;
			}
		}
		// Mirror of the screwl branch, for screwl1 on screw_holel1 with its own resting point.
		if (other.gameObject.name == "screw_holel1" && gameObject.name == "screwl1") {
			GameObject.Find ("screw_holel").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("screw_holel1").GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());
			iTween.MoveTo (GameObject.Find ("screwl1"), iTween.Hash ("x", 1.24f, "y", -1.97f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameManager.Instance.ctr1 += 1;
			if (GameManager.Instance.ctr1 == 2) {
				iTween.MoveTo (GameObject.Find ("screw_driver4"), iTween.Hash ("x", -2.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("screwl").GetComponent<BoxCollider> ().enabled = true;
			}
		}

		// Tightening pass with screw_driver4, using the same positions as screw_driver3 but with
		// the screw sound; ctr2 is incremented for screwl only.
		if (other.gameObject.name == "screwl" && gameObject.name == "screw_driver4") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameManager.Instance.ctr2++;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());

			iTween.MoveTo (gameObject, iTween.Hash ("x", -1.09f, "y", -1.97f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver4"), iTween.Hash ("x", -2.46f, "y", -2.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (1f);
			gameObject.AddComponent<Drag> ();
			// Arms screwl1 for the last turn.
			GameObject.Find ("screwl1").GetComponent<BoxCollider> ().enabled = true;
		}



		// Last turn: the driver leaves to local -5.7, -2.2 without getting Drag back, then next
		// slides in to local x 4.16.
		if (other.gameObject.name == "screwl1" && gameObject.name == "screw_driver4") {

			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			Destroy (gameObject.GetComponent<Drag> ());

			iTween.MoveTo (GameObject.Find ("screw_driver4"), iTween.Hash ("x", 1.29f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (2f);
			GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("screw_driver4"), iTween.Hash ("x", -5.7f, "y", -2.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1f);

			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 4.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	
		}
	}
}
