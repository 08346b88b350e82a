/*
 * Makes a sprite draggable with the mouse and, based on the dragged object's name or tag, runs
 * scene-specific reactions such as playing a sound, showing and placing hint sprites, changing
 * sorting orders and enabling colliders on other objects. OnMouseDown saves the start position and
 * the grab offset. OnMouseDrag uses that offset to move the object with the cursor. OnMouseUp puts
 * the object back at the saved start and hides the hints. Counters on GameManager.Instance choose
 * where the hint sprites go for several tools. Three events let other components react to press,
 * move and release, and each is raised only when it has a handler.
 */
using UnityEngine;
using System.Collections;
using System;
/// <summary>
/// Unity sends the OnMouseDown, OnMouseDrag and OnMouseUp messages only to objects with a collider,
/// so a BoxCollider is added automatically when this component is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour {

	/// <summary>
	/// Raised near the start of OnMouseDown, after the start position and offset are stored and
	/// before any name-specific reaction runs.
	/// </summary>
	public event Action ActionDownEvent;
	/// <summary>
	/// Raised at the end of every OnMouseDrag call, after the object has been moved for that frame.
	/// </summary>
	public event Action ActionMoveEvent;
	/// <summary>
	/// Raised last in OnMouseUp, after the object is back at its start position and the hints are
	/// hidden.
	/// </summary>
	public event Action ActionUpEvent;
	/// <summary>
	/// This private field is only read and never assigned, so its z stays 0 in both screen-to-world
	/// conversions.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time, so the grab point keeps its
	/// place under the cursor. Example: object at (2, 1) and cursor at (1.5, 1.2) give offset (0.5,
	/// -0.2), and a later cursor at (3, 0) puts the object at (3.5, -0.2).
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Start position, written on each press and written back to the transform on release.
	/// </summary>
	private Vector3 position;
	/// <summary>
	/// Returns IEnumerator, so Unity runs it as a coroutine, which lets the broken_dailer1 branch
	/// wait. The checks are separate ifs, not else-ifs, so an object whose name and tag both match
	/// runs both branches. Name checks are exact and case-sensitive.
	/// </summary>
	IEnumerator OnMouseDown()
	{
		position = transform.position;
		// Uses the same depth as OnMouseDrag, so the offset and the later positions share one
		// mapping.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
		// Lifts the lid to sorting order 4 while held, and OnMouseUp drops it to 3.
		if (this.gameObject.transform.name == "lid")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
		}
		// ctr picks the "hand" hint: 0 shows it where it is, 1 first moves it to (1.62, -0.46).
		// ctr1 from 0 to 3 places "hand3" the same way. With other counter values nothing is
		// shown, and both hints can be visible at once.
		if (this.gameObject.transform.name == "screw_driver")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			if(GameManager.Instance.ctr == 0){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
			
			if(GameManager.Instance.ctr == 1){
				GameObject.Find("hand").transform.localPosition = new Vector2 (1.62f, -0.46f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
			if(GameManager.Instance.ctr1 == 0){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
			
			if(GameManager.Instance.ctr1 == 1){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (-0.05f, 1.38f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
			if(GameManager.Instance.ctr1 == 2){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (1.7f, 0.47f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
			if(GameManager.Instance.ctr1 == 3){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (0.11f, -1.16f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Same pattern as screw_driver but driven by ctr2. Here case 0 also moves "hand3" instead
		// of showing it where it is.
		if (this.gameObject.transform.name == "screw_driver1")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			if(GameManager.Instance.ctr2 == 0){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (-1.06f, -0.14f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
			
			if(GameManager.Instance.ctr2 == 1){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (-0.05f, 1.38f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
			if(GameManager.Instance.ctr2 == 2){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (1.7f, 0.47f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
			if(GameManager.Instance.ctr2 == 3){
				GameObject.Find("hand3").transform.localPosition = new Vector2 (0.11f, -1.16f);
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Shows "hand2" wherever it is. The magnifier1 branch below moves it first.
		if (this.gameObject.transform.name == "magnifier")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;		
		}
		if (this.gameObject.transform.name == "magnifier1")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand2").transform.localPosition = new Vector2 (2.19f, 1.57f);
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
			
		}
		// Held at sorting order 18 and put back to 16 on release. The chip collider enabled here
		// is not disabled again in this class.
		if (this.gameObject.transform.name == "circuit_mag")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2 (3.7f, 0.45f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 18;
			GameObject.Find("chip").GetComponent<BoxCollider>().enabled = true;
		}
		if (this.gameObject.transform.name == "circuitchip")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2 (-0.13f, 1.09f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Each of screw3 to screw6 puts "hand3" at one fixed local spot. screw4 to screw6 reuse
		// the spots of the ctr1/ctr2 cases 1 to 3.
		if (this.gameObject.transform.name == "screw3")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2(-1.12f, -0.15f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "screw4")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2 (-0.05f, 1.38f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "screw5")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2 (1.7f, 0.47f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "screw6")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2 (0.11f, -1.16f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		}
		// screw1 and screw2 place "hand" at the two spots that screw_driver2 uses for ctr3 0 and
		// 1.
		if (this.gameObject.transform.name == "screw1")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(-0.42f, -0.46f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "screw2")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2 (1.62f, -0.46f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		}
		// The ctr3 value selects one of the two "hand" spots. Values other than 0 or 1 show no
		// hint.
		if (this.gameObject.transform.name == "screw_driver2")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			if(GameManager.Instance.ctr3 == 0){
				GameObject.Find("hand").transform.localPosition = new Vector2 (-0.42f, -0.46f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
			if(GameManager.Instance.ctr3 == 1){
				GameObject.Find("hand").transform.localPosition = new Vector2 (1.62f, -0.46f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Reads the same ctr as screw_driver but uses the spots of screwl and screwl1.
		if (this.gameObject.transform.name == "screw_driver3")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			if(GameManager.Instance.ctr == 0){
				GameObject.Find("hand").transform.localPosition = new Vector2 (-1.3f, -1.12f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
			
			if(GameManager.Instance.ctr == 1){
				GameObject.Find("hand").transform.localPosition = new Vector2 (1.14f, -1.12f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Same two spots as screw_driver3, chosen by ctr2 instead.
		if (this.gameObject.transform.name == "screw_driver4")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			if(GameManager.Instance.ctr2 == 0){
				GameObject.Find("hand").transform.localPosition = new Vector2 (-1.3f, -1.12f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
			
			if(GameManager.Instance.ctr2 == 1){
				GameObject.Find("hand").transform.localPosition = new Vector2 (1.14f, -1.12f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		// Besides the hint, enables the colliders of screw_holel and screw_holel1. These stay
		// enabled after release because OnMouseUp only hides the hint.
		if (this.gameObject.transform.name == "screwl")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2 (-1.3f, -1.12f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("screw_holel").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("screw_holel1").GetComponent<BoxCollider>().enabled = true;
		}
		if (this.gameObject.transform.name == "screwl1")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2 (1.14f, -1.12f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("screw_holel").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("screw_holel1").GetComponent<BoxCollider>().enabled = true;
		}
		// Plays no slide sound. Hides the hint, turns off its own collider so it cannot be pressed
		// again, copies the new_dailer sprite onto itself and broken_dailer, and hides layer1.
		// After the wait it deactivates cammagnifier and magnifier1, plays two particle systems
		// and a sound, and slides "next" to local x 4.16 over one second.
		if (this.gameObject.transform.name == "broken_dailer1")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find ("new_dailer").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("broken_dailer").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("new_dailer").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("layer1").GetComponent<SpriteRenderer>().enabled = false;
			// Waits one second of scaled game time, so the rest keeps running even after the mouse
			// is released. GameObject.Find after the wait returns only active objects, so
			// cammagnifier and magnifier1 must still be active then.
			yield return new WaitForSeconds (1);
			GameObject.Find ("cammagnifier").SetActive(false);
			GameObject.Find ("magnifier1").SetActive(false);
			GameObject.Find ("TaskP1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskP12").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

		}
		// Tag checks run in addition to the name checks. While held, the old battery goes to
		// sorting order 4. On release it drops to 2 and the hint moves to the new battery's spot.
		if (this.gameObject.transform.tag == "oldbattery")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(-4.09f, -1.51f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
		}

		// Held at sorting order 5 and put back to 4 on release, so it stays above the old
		// battery's resting order of 2.
		if (this.gameObject.transform.tag == "newbattery")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(-2.38f, 0.53f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
		}
		// Raises the lens to 5 and screen_crack to 6, so the crack is still drawn over the lens
		// while it is held. On release they go to 2 and 3, which keeps that order.
		if (this.gameObject.transform.name == "lense1")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(3.73f, 0.53f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
			GameObject.Find ("screen_crack").GetComponent<SpriteRenderer>().sortingOrder = 6;
		}
		if (this.gameObject.transform.name == "lense2")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(0.369f, 0.53f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		}
		// The spray particles play only while the button is held. OnMouseUp stops them.
		if (this.gameObject.transform.name == "spray")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("spraypart").GetComponent<ParticleSystem> ().Play ();
		}
		if (this.gameObject.transform.name == "lidd")
		{
		GameObject.Find("slide").GetComponent<AudioSource>().Play ();
		GameObject.Find("hand").transform.localPosition = new Vector2(3.08f, 0.97f);
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "magnifier11")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand").transform.localPosition = new Vector2(-0.21f, 0.97f);
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		}
		// bcollide, gcollide and rcollide each drive their own hint: "hand3", "hand2" and "hand1".
		if (this.gameObject.transform.name == "bcollide")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand3").transform.localPosition = new Vector2(0.82f, -0.15f);
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "gcollide")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand2").transform.localPosition = new Vector2(0.94f, 0.4f);
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
		}
		if (this.gameObject.transform.name == "rcollide")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			GameObject.Find("hand1").transform.localPosition = new Vector2(0.93f, 0.97f);
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
		}
	}
	
	/// <summary>
	/// Runs every frame while the button is held after a press on this collider.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Adds back the grab offset so the object moves by the same amount as the cursor.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Forces z to 0 so the sprite stays on the 2D plane whatever depth the conversion gives.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y,0f);
		// While the lens is dragged, lensectr1 picks one of two outcomes, and this class never
		// changes that counter. Both outcomes disable the collider and destroy this Drag
		// component. Because of that OnMouseUp never runs for the lens, and it is not put back at
		// its start; iTween moves it to a fixed local spot instead. Destroy takes effect at the
		// end of the frame, so the rest of this call, including ActionMoveEvent, still runs.
		if (this.gameObject.transform.name == "lense")
		{
			GameObject.Find("slide").GetComponent<AudioSource>().Play ();
			if(GameManager.Instance.lensectr1 == 0){
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("hand1").GetComponent<Animator>().enabled = false;
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(this.gameObject.GetComponent<Drag>());
				// "islocal" makes x and y local to the parent. Only x is given for magnifier_btn,
				// so only its x is animated.
				iTween.MoveTo(this.gameObject, iTween.Hash("x", -1.87f, "y", 0.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo(GameObject.Find ("magnifier_btn"), iTween.Hash("x", 4.08f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
			if(GameManager.Instance.lensectr1 == 1){
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("hand4").GetComponent<Animator>().enabled = false;
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(this.gameObject.GetComponent<Drag>());
				iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.77f, "y", 0.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				// The screws get fresh Drag components with no event subscribers. Their press and
				// release reactions come from the screw1 and screw2 branches above.
				GameObject.Find("screw1").AddComponent<Drag>();
				GameObject.Find ("screw2").AddComponent<Drag>();
				GameObject.Find("screw1").AddComponent<ColliderScript> ();
				GameObject.Find ("screw2").AddComponent<ColliderScript> ();
				// The screw colliders become triggers before they are enabled.
				GameObject.Find("screw1").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screw2").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find("screw1").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("screw2").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("screw_hole").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("screw_hole1").GetComponent <BoxCollider>().enabled = true;
				// Makes the screws pulse between their current scale and 1.2 every half second.
				// The ping-pong loop repeats until it is stopped.
				iTween.ScaleTo(GameObject.Find ("screw1"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo(GameObject.Find ("screw2"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				// The hint is moved before it is shown, so it appears at the new spot rather than
				// at its last one.
				GameObject.Find("hand").transform.localPosition = new Vector2(-4.4f, -0.68f);
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	/// <summary>
	/// Runs on release. Because the position is always restored first, a drag never leaves the
	/// object where it was dropped. Any lasting placement has to be done by other components, for
	/// example through ActionUpEvent.
	/// </summary>
	void OnMouseUp()
	{
		gameObject.transform.position = position;
		// Nothing in this class hides the cursor, so this only undoes hiding done elsewhere.
		Cursor.visible = true;
		if (this.gameObject.transform.name == "lid")
		{
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
		}
		// Hides "hand" whatever ctr is. Hides "hand3" only for ctr1 from 0 to 3, the same cases
		// that showed it. For example, ctr1 = 4 leaves "hand3" as it was.
		if (this.gameObject.transform.name == "screw_driver")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			if(GameManager.Instance.ctr1 == 0){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr1 == 1){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr1 == 2){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr1 == 3){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// Mirrors the press branch: "hand3" is hidden only for the ctr2 values 0 to 3 that showed
		// it.
		if (this.gameObject.transform.name == "screw_driver1")
		{
			if(GameManager.Instance.ctr2 == 0){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr2 == 1){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr2 == 2){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr2 == 3){
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// Puts the sorting order back from 18 to 16. The chip collider enabled on press stays on.
		if (this.gameObject.transform.name == "circuit_mag")
		{
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 16;
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "magnifier")
		{
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;		
		}
		if (this.gameObject.transform.name == "magnifier1")
		{
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "circuitchip")
		{
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screw3")
		{
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screw4")
		{
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screw5")
		{
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screw6")
		{
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screw1")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screw2")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		// Hides the hint only for ctr3 0 or 1, matching the press branch.
		if (this.gameObject.transform.name == "screw_driver2")
		{
			if(GameManager.Instance.ctr3 == 0){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr3 == 1){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// Hides the hint only for ctr 0 or 1, matching the press branch.
		if (this.gameObject.transform.name == "screw_driver3")
		{
			if(GameManager.Instance.ctr == 0){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr == 1){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		// Unlike the other branches, the hint is left visible and moved to the spot used by the
		// newbattery press.
		if (this.gameObject.transform.tag == "oldbattery")
		{
			GameObject.Find("hand").transform.localPosition = new Vector2(-2.38f, 0.53f);
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		
		if (this.gameObject.transform.tag == "newbattery")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
		}
		// Restores the lens and crack orders lowered from 5 and 6, keeping the crack on top.
		if (this.gameObject.transform.name == "lense1")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
			GameObject.Find ("screen_crack").GetComponent<SpriteRenderer>().sortingOrder = 3;
		}
		if (this.gameObject.transform.name == "lense2")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		// Stops the particles that started when the spray was pressed.
		if (this.gameObject.transform.name == "spray")
		{
			GameObject.Find("spraypart").GetComponent<ParticleSystem> ().Stop ();
		}
		if (this.gameObject.transform.name == "lidd")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "magnifier11")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "bcollide")
		{
			GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "gcollide")
		{
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "rcollide")
		{
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
		}
		// Only the hint is hidden. The screw_holel colliders enabled on press stay enabled.
		if (this.gameObject.transform.name == "screwl")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (this.gameObject.transform.name == "screwl1")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
		}
		// Mirrors screw_driver4's press branch for ctr2 0 or 1.
		if (this.gameObject.transform.name == "screw_driver4")
		{
			if(GameManager.Instance.ctr2 == 0){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			}
			if(GameManager.Instance.ctr2 == 1){
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
