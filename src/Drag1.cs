/*
 * Makes a sprite with a BoxCollider draggable by the mouse and drives scene changes around each
 * drag. On press it records the start position and grab offset and raises ActionDownEvent. It then
 * tests the object's name or tag and counters on GameManager.Instance to show and place hand
 * sprites, change sorting orders, enable other colliders, or play sounds and particles. While
 * dragging it keeps the object under the cursor, and for the object named lense it may lock the
 * object and advance the scene. On release it returns the object to its press position, undoes
 * most press-time effects and raises ActionUpEvent.
 */
using UnityEngine;

/// <summary>
/// Mouse callbacks need a collider, and several branches below toggle this BoxCollider. Unity adds
/// one when this component is added to an object that has none.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	/// <summary>
	/// Never assigned in this class, so its z stays 0, and that is the depth handed to
	/// ScreenToWorldPoint on press and drag.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Object position minus the cursor's world point at press, so the object keeps its grab point
	/// instead of jumping onto the cursor. Example: object at (2, 1) and cursor at (1.5, 1.2) give
	/// (0.5, -0.2); with the cursor later at (3, 0) the object goes to (3.5, -0.2).
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// All three events are raised with no arguments, and the null checks let each one go
	/// unsubscribed.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	/// <summary>
	/// Position at press. OnMouseUp writes it back, so every drop returns the object to where it
	/// started.
	/// </summary>
	private Vector3 position;
	/// <summary>
	/// Declared as IEnumerator so Unity runs it as a coroutine. Only the broken_dailer1 branch
	/// yields; everything before its wait happens on the press frame. The branches are independent
	/// ifs, so every name and tag test runs on each press.
	/// </summary>
	System.Collections.IEnumerator OnMouseDown()
	{
		
		position = gameObject.transform.position;
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Fires before any of the name-specific effects below, so subscribers see the sprites as
		// they were before this press.
		if (ActionDownEvent != null) {
			ActionDownEvent();

		}
		// GameObject.Find returns only active objects, so every object named in these branches
		// must exist and be active, or the chained GetComponent call throws. The counter picks
		// where hand goes; at ctr 0, hand is shown wherever it already sits.
		if (gameObject.transform.name =="screw_driver") {
			if(GameManager.Instance.ctr ==0) {
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			} 
			if(GameManager.Instance.ctr ==1)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(1.62f,-0.46f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			// ctr1 values 1 to 3 reuse the exact hand3 positions of the screw4, screw5 and screw6
			// branches. Any value outside 0 to 3 shows no hand3.
			if(GameManager.Instance.ctr1 ==0)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			} 
			if(GameManager.Instance.ctr1 ==1)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(-0.05f,1.38f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.ctr1 ==2)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(1.7f,0.47f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.ctr1 ==3)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(0.11f,-1.16f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		
		// Reads ctr2, the counter screw_driver4 also uses. Values 1 to 3 put hand3 at the same
		// spots as the screw_driver branch.
		if (gameObject.transform.name =="screw_driver1") {
			if(GameManager.Instance.ctr2 ==0)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(-1.06f,-0.14f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			} 
			if(GameManager.Instance.ctr2 ==1)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(-0.05f,1.38f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.ctr2 ==2)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(1.7f,0.47f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.ctr2 ==3)
			{
				GameObject.Find ("hand3").transform.localPosition=new Vector2(0.11f,-1.16f);
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		if (gameObject.transform.name =="magnifier") {
			
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		}

		if (gameObject.transform.name =="magnifier1") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("hand2").transform.localPosition=new Vector2(2.19f,1.57f);
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
			
		}
		// Sorting order 18 lifts the object while it is held, and release sets it to 16. The chip
		// collider is switched on here and never switched off in this class.
		if (gameObject.transform.name =="circuit_mag") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(3.7f,0.45f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 18;
			GameObject.Find ("chip").GetComponent<BoxCollider> ().enabled=true;
		}

		if (gameObject.transform.name =="circuitchip") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(-0.13f,1.09f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="screw3") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(-1.12f,-0.15f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="screw4") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(-0.05f,1.38f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		}

		if (gameObject.transform.name =="screw5") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(1.7f,0.47f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="screw6") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(0.11f,-1.16f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="screw1") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(-0.42f,-0.46f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="screw2") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(1.62f,-0.46f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// ctr3 values 0 and 1 put hand at the same spots as the screw1 and screw2 branches.
		if (gameObject.transform.name =="screw_driver2") {
			if(GameManager.Instance.ctr3 ==0)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(-0.42f,-0.46f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			} 
			if(GameManager.Instance.ctr3 ==1)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(1.62f,-0.46f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}

		// These positions match the screwl and screwl1 branches. This branch reads ctr, the same
		// counter as screw_driver.
		if (gameObject.transform.name =="screw_driver3") {
			if(GameManager.Instance.ctr ==0)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(-1.3f,-1.12f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			} 
			if(GameManager.Instance.ctr ==1)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(1.14f,-1.12f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		if (gameObject.transform.name =="screw_driver4") {
			if(GameManager.Instance.ctr2 ==0)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(-1.3f,-1.12f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			} 
			if(GameManager.Instance.ctr2 ==1)
			{
				GameObject.Find ("hand").transform.localPosition=new Vector2(1.14f,-1.12f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		// Both hole colliders are enabled here and stay on after release.
		if (gameObject.transform.name =="screwl") {
			
			GameObject.Find ("hand").transform.localPosition=new Vector2(-1.3f,-1.12f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
	
			GameObject.Find ("screw_holel").GetComponent<BoxCollider> ().enabled=true;
			GameObject.Find ("screw_holel1").GetComponent<BoxCollider> ().enabled=true;
			
		}
		if (gameObject.transform.name =="screwl1") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(1.14f,-1.12f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("screw_holel").GetComponent<BoxCollider> ().enabled=true;
			GameObject.Find ("screw_holel1").GetComponent<BoxCollider> ().enabled=true;
		}

		// Disabling its own collider stops further mouse events on this object. Both dial objects
		// take the sprite of new_dailer before the one-second wait.
		if (gameObject.transform.name =="broken_dailer1") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find ("new_dailer").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("broken_dailer").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("new_dailer").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("layer1").GetComponent<SpriteRenderer>().enabled=false;
			// Suspends the coroutine, so the lines after it run one second after the press, not on
			// the press frame.
			yield return new WaitForSeconds (1f);
			// Find can locate these only while they are still active. Once deactivated they cannot
			// be found by name again, and the magnifier1 branches get no more presses.
			GameObject.Find ("cammagnifier").SetActive (false);
			GameObject.Find ("magnifier1").SetActive (false);
			// Slides next to local x 4.16 over one second at constant speed.
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.16f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		}

		// Batteries are matched by tag, not name, so every object with this tag shares the branch.
		// Its sorting order is 4 while held and 2 after release.
		if (gameObject.transform.tag =="oldbattery") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("hand").transform.localPosition=new Vector2(-4.09f,-1.51f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 4;
		}

		if (gameObject.transform.tag =="newbattery") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("hand").transform.localPosition=new Vector2(-2.38f,0.53f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 5;
		}

		// While held, lense1 draws at order 5, under screen_crack at 6. Release drops them to 2
		// and 3, which keeps the crack above the lens.
		if (gameObject.transform.name =="lense1") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("hand").transform.localPosition=new Vector2(3.73f,0.53f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("screen_crack").GetComponent<SpriteRenderer> ().sortingOrder = 6;
		}
		if (gameObject.transform.name =="lense2") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(0.369f,0.53f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// The particles play only between press and release, because OnMouseUp stops them.
		if (gameObject.transform.name =="spray") {
			GameObject.Find ("spraypart").GetComponent<ParticleSystem> ().Play ();
		}
		if (gameObject.transform.name =="lidd") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(3.08f,0.97f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="magnifier11") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(-0.21f,0.97f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="bcollide") {
			GameObject.Find ("hand3").transform.localPosition=new Vector2(0.82f,-0.15f);
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="gcollide") {
			GameObject.Find ("hand2").transform.localPosition=new Vector2(0.94f,0.4f);
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		}
		if (gameObject.transform.name =="rcollide") {
			GameObject.Find ("hand1").transform.localPosition=new Vector2(0.93f,0.97f);
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
		}


	}       
	void OnMouseDrag()
	{
		
		// Uses the same depth as the press so that offset stays consistent. The z of the result is
		// then forced to 0.
		Vector3 mousePos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(mousePos)+offset; 
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);

		// AudioSource.Play is called on every drag frame of lense, not once.
		// GameManager.Instance.lensectr1 picks the branch; any other value only moves the object
		// and plays the sound.
		if (gameObject.transform.name == "lense") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			if (GameManager.Instance.lensectr1 == 0) 
			{
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hand1").GetComponent<Animator> ().enabled = false;
				// Turning off the collider and removing this component end further mouse
				// callbacks. The branch therefore runs on the first drag frame only, the object no
				// longer snaps back on release, and iTween takes over its position.
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				// Destroy takes effect after this frame, so the rest of this call, including
				// ActionMoveEvent, still runs.
				Destroy (gameObject.GetComponent<Drag1> ());
				iTween.MoveTo (gameObject, iTween.Hash ("x", -1.87f,"y",0.15f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("magnifier_btn"), iTween.Hash ("x", 4.08f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
			if (GameManager.Instance.lensectr1 == 1) {
				GameObject.Find ("hand4").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find ("hand4").GetComponent<Animator>().enabled=false;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				Destroy (gameObject.GetComponent<Drag1> ());
				iTween.MoveTo(gameObject,iTween.Hash("x",0.77f,"y",-0.32f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
				// Gives screw1 and screw2 Drag and ColliderScript components and makes their
				// colliders triggers before enabling them. The components are added once, because
				// this branch cannot run again.
				GameObject.Find ("screw1").AddComponent<Drag> ();
				GameObject.Find ("screw2").AddComponent<Drag> ();
				GameObject.Find ("screw1").AddComponent<ColliderScript> ();
				GameObject.Find ("screw2").AddComponent<ColliderScript> ();
				GameObject.Find ("screw1").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screw2").GetComponent<BoxCollider> ().isTrigger = true;
				GameObject.Find ("screw1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_hole").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("screw_hole1").GetComponent<BoxCollider> ().enabled = true;
				// Ping-pong scaling to 1.2 every half second. Nothing in this class sets an end to
				// the loop.
				iTween.ScaleTo (GameObject.Find ("screw1"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("screw2"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
				GameObject.Find ("hand").transform.localPosition=new Vector2(-4.4f,-0.68f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;

			}
		}
		// Raised after the object has been moved for this frame.
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	 /// <summary>
	 /// Undoes press effects through the same name and tag tests. An object with no matching branch
	 /// only has its position restored and the event raised.
	 /// </summary>
	 void OnMouseUp()
	{
		// Every release returns the object to its press position; nothing in this class keeps a
		// drop where it landed.
		gameObject.transform.position=position;
		// Shows the cursor on every release; nothing in this class hides it.
		UnityEngine.Cursor.visible = true;

		// hand is hidden whatever ctr holds, while hand3 is hidden only for ctr1 values 0 to 3,
		// the same values that showed it on press.
		if (gameObject.transform.name =="screw_driver") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			if(GameManager.Instance.ctr1 ==0)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			} 
			if(GameManager.Instance.ctr1 ==1)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}
			if(GameManager.Instance.ctr1 ==2)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}
			if(GameManager.Instance.ctr1 ==3)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}

		}
		// Hides hand3 only for ctr2 values 0 to 3; any other value leaves it as it is.
		if (gameObject.transform.name =="screw_driver1") {
			if(GameManager.Instance.ctr2 ==0)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			} 
			if(GameManager.Instance.ctr2 ==1)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}
			if(GameManager.Instance.ctr2 ==2)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}
			if(GameManager.Instance.ctr2 ==3)
			{
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}

		}
		// Puts the object back at sorting order 16 after the 18 it had while held.
		if (gameObject.transform.name =="circuit_mag") {
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 16;
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="magnifier") {
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="magnifier1") {
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="circuitchip") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="screw3") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="screw4") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}

		if (gameObject.transform.name =="screw5") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="screw6") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="screw1") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="screw2") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		// Only counter values 0 and 1 hide hand, the same values that showed it on press.
		if (gameObject.transform.name =="screw_driver2") {
			if(GameManager.Instance.ctr3 ==0)
			{
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			} 
			if(GameManager.Instance.ctr3 ==1)
			{
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		if (gameObject.transform.name =="screw_driver3") {
			if(GameManager.Instance.ctr ==0)
			{
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			} 
			if(GameManager.Instance.ctr ==1)
			{
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		

		// hand stays visible and moves to (-2.38, 0.53), the spot the newbattery press uses.
		if (gameObject.transform.tag =="oldbattery") {
			GameObject.Find ("hand").transform.localPosition=new Vector2(-2.38f,0.53f);
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 2;
		}

		// Hides hand and sets the order to 4, below the 5 it had while held.
		if (gameObject.transform.tag =="newbattery") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 4;
		}
		if (gameObject.transform.name =="lense1") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder= 2;
			GameObject.Find ("screen_crack").GetComponent<SpriteRenderer>().sortingOrder= 3;
		}
		if (gameObject.transform.name =="lense2") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		// Stops the particle system started on press.
		if (gameObject.transform.name =="spray") {
			GameObject.Find ("spraypart").GetComponent<ParticleSystem> ().Stop ();
		}
		if (gameObject.transform.name =="lidd") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="magnifier11") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="bcollide") {
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="gcollide") {
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="rcollide") {
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;

		}
		if (gameObject.transform.name =="screwl") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name =="screwl1") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}

		
		// Reads ctr2, shared with screw_driver1; only values 0 and 1 hide hand.
		if (gameObject.transform.name =="screw_driver4") {
			if(GameManager.Instance.ctr2 ==0)
			{
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			} 
			if(GameManager.Instance.ctr2 ==1)
			{
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		// Raised last, after the position reset, so subscribers see the object back at its press
		// position.
		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}

}
