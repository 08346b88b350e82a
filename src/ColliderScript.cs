/*
 * Runs a scripted, step-by-step repair sequence driven by physics trigger contacts between
 * draggable scene objects. One coroutine, OnTriggerEnter, is shared by every piece that carries
 * this component. It picks its branches by testing this object's name or tag against the other
 * collider's name or tag, then plays that step's iTween moves, sounds, animator runs and timed
 * waits. Steps hand over to each other by switching BoxColliders on and off, destroying and
 * re-adding Drag components, and sliding buttons or the hand sprites into place, so each finished
 * step enables the colliders the next step needs. Counters on GameManager.Instance are shared
 * across branches and decide when a group of parts counts as done. Other scene objects are found
 * by name with GameObject.Find at the moment a step needs them, while four objects kept in public
 * fields are switched with SetActive.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// What an instance does depends only on its own GameObject's name or tag, apart from the four
/// fields, so the same component on a screwdriver, a screw, a lens or a collider object runs
/// different branches. Every test is an exact string comparison, so renaming a scene object, or any
/// object these branches look up by name, stops its step from firing without any error.
/// </summary>
public class ColliderScript : MonoBehaviour
{
    /// <summary>
    /// Inspector-assigned objects toggled with SetActive. magbg is turned on by the magnifier step
    /// and off at the end of the screw_driver1 sequence. magbg1 is turned on by the magnifier1
    /// step, lensebg by the lense2 step and flash1 by the magnifier11 step. Holding them in fields
    /// lets them be activated while inactive, which GameObject.Find cannot do because it returns
    /// only active objects. Instances added at runtime with AddComponent leave these fields null,
    /// and the screw_hole branches those instances reach never use them.
    /// </summary>
    public GameObject magbg, magbg1,lensebg,flash1;
    void Start()
    {
        
    }
    /// <summary>
    /// Because it returns IEnumerator, Unity runs each trigger entry as its own coroutine. A yield
    /// therefore pauses only this run while play goes on, and a second entry can start a parallel
    /// run before the first one finishes. That is why most branches turn off the other object's
    /// BoxCollider, or their own, before the first yield. The ifs are not chained with else: after
    /// one branch's waits end, the remaining conditions are still tested against the names and tags
    /// as they stand then.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // Each entry of a dirt-tagged object into the object named collider fades that dirt a
        // little. No collider is switched off, so the same patch keeps fading on repeated passes.
        // The hand5 sprite and its Animator are turned off on each entry.
        if(other.gameObject.tag=="dirt" && gameObject.name=="collider")
        {
            GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand5").GetComponent<Animator>().enabled = false;
            // The new colour resets RGB to white and keeps only the alpha, lowered by 0.1.
            // Starting from alpha 1, successive entries give 0.9, 0.8 and so on, reaching about 0
            // after ten entries. Any tint on the sprite is replaced by white on the first entry.
            other.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.GetComponent<SpriteRenderer>().color.a - 0.1f);
            // AudioSource.Play restarts the shared rubsound source on each entry rather than
            // layering copies.
            GameObject.Find("rubsound").GetComponent<AudioSource>().Play();
            
        }
        // First screw of the screw_driver chain, and the order matters. screw1's collider goes off
        // first, so further contacts during the waits cannot start a second run. The Drag
        // component is destroyed so it is absent while the driver tweens onto the screw. ctr rises
        // once per handled contact.
        if(other.gameObject.name=="screw1" && gameObject.name=="screw_driver")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Without islocal the move is in world space. Only x and y are given, so the driver's
            // z is left as it is. The linear move takes 1 s, matching the wait that follows.
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x",-0.3f, "y",-1.05f,"time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            // The sound and the Animator start only once the 1-second move has finished. Both run
            // for 2 s and are then stopped together.
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            // Only x is given here, so the driver keeps the y of -1.05 reached on the approach and
            // springs back to (-2.37, -1.05) with an elastic ease. At the same time screw1 slides
            // in its parent's local space to (-4.37, -1.45).
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", -2.37f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(GameObject.Find("screw1"), iTween.Hash("x", -4.37f, "y",-1.45f, "time", 1f, "easetype",iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(1f);
            // Drag is re-added only after the 1-second exit tween has ended, so it is absent for
            // the whole 4-second sequence (1 + 2 + 1).
            gameObject.AddComponent<Drag>();
            // Enabling screw2's collider here is what lets the screw2 branch below fire.
            GameObject.Find("screw2").GetComponent<BoxCollider>().enabled = true;
        }
        
        // Second screw of the chain. Unlike the screw1 branch, it does not touch ctr and does not
        // give the driver back its Drag. It ends by turning off the driver's own BoxCollider, so
        // the driver stops producing trigger entries once this sequence is over.
        if (other.gameObject.name == "screw2" && gameObject.name == "screw_driver")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", 1.8f, "y", -1.16f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            // An extra second passes here. The driver therefore leaves 4 s after contact, and the
            // effects below play at 5 s.
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", 8.5f, "y", -2.6f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(GameObject.Find("screw2"), iTween.Hash("x", -4.28f, "y", -2.13f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(1f);
            // TaskP1, TaskP12 and TaskSound form the shared effect that several branches fire when
            // a group of steps completes.
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand1").GetComponent<Animator>().enabled = true;
            // After the effects, hand1 is shown and animated and the lense collider is enabled,
            // which opens the next step. lensectr1 is set to 0 on this path, while the end of the
            // screw_driver1 sequence sets it to 1.
            GameObject.Find("lense").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.lensectr1 = 0;
        }
        // magifier open 
        if (other.gameObject.name=="magcollider" && gameObject.transform.name == "magnifier")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 0.68f, "y", -1.95f, "time", 1f, "easetype", iTween.EaseType.linear,"islocal",true));
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            magbg.SetActive(true);
            // With LoopType.pingPong, the scale goes to 0.9 on x and y in 0.5 s and back again,
            // repeating until something stops the tween. No easetype is set, so iTween's default
            // ease applies.
            iTween.ScaleTo(GameObject.Find("screw_drvr_btn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }
        // screw 2 
        if (other.gameObject.name == "screw3" && gameObject.name == "screw_driver")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            // ctr1 rises by one in the screw3, screw4 and screw5 branches and not in screw6's, so
            // a full pass through the chain adds 3. ctr is overwritten with 20 whatever its
            // earlier value; for example, a ctr of 1 left by the screw1 step becomes 20.
            GameManager.Instance.ctr1++;
            GameManager.Instance.ctr = 20;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", -0.9f, "y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            // The screw3, screw4 and screw5 links share this exit target: the driver springs back
            // to world (-2.45, 1.78) each time, while each unscrewed screw goes to its own local
            // spot.
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(GameObject.Find("screw3"), iTween.Hash("x", 1.62f, "y", -0.01f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screw4").GetComponent<BoxCollider>().enabled = true;

        }
        // Same as the screw3 step. screw4 is moved to local (1.98, 0.71), and screw5's collider is
        // enabled at the end.
        if (other.gameObject.name == "screw4" && gameObject.name == "screw_driver")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

            GameManager.Instance.ctr1++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", 0.1f, "y", 0.68f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(GameObject.Find("screw4"), iTween.Hash("x", 1.98f, "y", 0.71f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screw5").GetComponent<BoxCollider>().enabled = true;

        }
        // Same pattern for screw5, which is moved to local (2.36, -0.61), handing on to screw6.
        if (other.gameObject.name == "screw5" && gameObject.name == "screw_driver")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

            GameManager.Instance.ctr1++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", 1.85f, "y", -0.23f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(GameObject.Find("screw5"), iTween.Hash("x", 2.36f, "y", -0.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screw6").GetComponent<BoxCollider>().enabled = true;


        }
        // Last link, with no counter change and no Drag re-added. Timeline from contact: the
        // approach ends at 1 s, the turn at 3 s, and an extra wait runs to 4 s. Then screw6 and
        // the driver move out together and the driver's collider goes off. At 5 s circuit_mag's
        // collider is enabled and it starts pulsing between its scale and 1.1.
        if (other.gameObject.name == "screw6" && gameObject.name == "screw_driver")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", 0.26f, "y",-1.98f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("screw6"), iTween.Hash("x", 2.8f, "y", 0.171f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("screw_driver"), iTween.Hash("x", 8.5f, "y",-2.6f,"time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            GameObject.Find("circuit_mag").GetComponent<BoxCollider>().enabled = true;
            iTween.ScaleTo(GameObject.Find("circuit_mag"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }
        // circuit_mag held over the chip; everything happens in one frame, with no wait. The crack
        // sprite and circuit_mag itself are hidden and the chip sprite is shown. Both colliders
        // are turned off so this cannot repeat, and the four screw hole sprites are hidden.
        // glue_btn starts pulsing and gets its tk2dButton enabled.
        if (other.gameObject.name == "chip" && gameObject.name == "circuit_mag")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("circuit_crack").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screw_hole2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screw_hole3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screw_hole4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screw_hole5").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(GameObject.Find("glue_btn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("glue_btn").GetComponent<tk2dButton>().enabled = true;

        }
        // circuitchip dropped on circuitchipcollide sets up the screw-back step. circuit_mag is
        // scaled to 1 in local space, and the four screw holes are moved to new local positions
        // and shown with colliders on. Screws 3 to 6 are made interactive with a pulsing scale,
        // and the hand sprite is placed at (3.32, 0.91).
        if(other.gameObject.name=="circuitchipcollide" && gameObject.name=="circuitchip")
        {
            iTween.ScaleTo(GameObject.Find("circuit_mag"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear,"islocal",true));
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Assigning a Vector2 to localPosition converts it to a Vector3 with z set to 0, so
            // each hole's local z is reset as well as x and y.
            GameObject.Find("screw_hole2").transform.localPosition = new Vector2(-0.851f, -0.491f);
            GameObject.Find("screw_hole3").transform.localPosition = new Vector2(0.211f,1.03f);
            GameObject.Find("screw_hole4").transform.localPosition = new Vector2(1.95f, 0.14f);
            GameObject.Find("screw_hole5").transform.localPosition = new Vector2(0.38f, -1.61f);

            GameObject.Find("screw_hole2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("screw_hole3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("screw_hole4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("screw_hole5").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("screw_hole2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw_hole3").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw_hole4").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw_hole5").GetComponent<BoxCollider>().enabled = true;
            // Each of screw3 to screw6 gets a Drag component and then a ColliderScript. With that,
            // its own trigger entries run the screw_hole branches below, which test
            // gameObject.name against those screw names.
            GameObject.Find("screw3").AddComponent<Drag>();
            GameObject.Find("screw4").AddComponent<Drag>();
            GameObject.Find("screw5").AddComponent<Drag>();
            GameObject.Find("screw6").AddComponent<Drag>();
            GameObject.Find("screw3").AddComponent<ColliderScript>();
            GameObject.Find("screw4").AddComponent<ColliderScript>();
            GameObject.Find("screw5").AddComponent<ColliderScript>();
            GameObject.Find("screw6").AddComponent<ColliderScript>();
            GameObject.Find("screw3").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw4").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw5").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw6").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector2(3.32f, 0.91f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            // Each screw pulses between its scale and 1.1; the matching screw_hole branch later
            // starts a ScaleTo back to 1.
            iTween.ScaleTo(GameObject.Find("screw3"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("screw4"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("screw5"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("screw6"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }
        // screw3 seated in screw_hole2. Both colliders are turned off, Drag is destroyed, and the
        // screw is tweened in local space to (-2.26, -0.23). count is raised before the wait, so
        // other runs see this screw at once.
        if (other.gameObject.name == "screw_hole2" && gameObject.name == "screw3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -2.26f,"y",-0.23f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(gameObject.GetComponent<Drag>());
            GameManager.Instance.count += 1;
            yield return new WaitForSeconds(1f);
            // This test runs after the 1-second wait, so it reads count as it stands then,
            // including screws seated in the meantime. From count 0, the fourth seated screw makes
            // 4, and screw_drvr_btn1 slides to local (-4.14, 0.65). The battery and wire branches
            // also raise count, so the point where this fires depends on count's value when this
            // group starts.
            if (GameManager.Instance.count == 4)
            {
                iTween.MoveTo(GameObject.Find("screw_drvr_btn1"), iTween.Hash("x",-4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }

        // screw4 in screw_hole3, with the same steps, seated at local (-1.2, 1.3).
        if (other.gameObject.name == "screw_hole3" && gameObject.name == "screw4")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -1.2f, "y", 1.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(gameObject.GetComponent<Drag>());
            GameManager.Instance.count += 1;
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.count == 4)
            {
                iTween.MoveTo(GameObject.Find("screw_drvr_btn1"), iTween.Hash("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }

        // screw5 in screw_hole4, seated at local (0.54, 0.41).
        if (other.gameObject.name == "screw_hole4" && gameObject.name == "screw5")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 0.54f, "y", 0.41f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(gameObject.GetComponent<Drag>());
            GameManager.Instance.count += 1;
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.count == 4)
            {
                iTween.MoveTo(GameObject.Find("screw_drvr_btn1"), iTween.Hash("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }

        // screw6 in screw_hole5, seated at local (-1.03, -1.35). Whichever of the four screws
        // brings count to 4 moves the button.
        if (other.gameObject.name == "screw_hole5" && gameObject.name == "screw6")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -1.03f, "y", -1.35f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            Destroy(gameObject.GetComponent<Drag>());
            GameManager.Instance.count += 1;
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.count == 4)
            {
                iTween.MoveTo(GameObject.Find("screw_drvr_btn1"), iTween.Hash("x", -4.14f, "y", 0.65f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }

        // screw_driver1 run over screw3 to screw6. Unlike the screw_driver chain, the screws are
        // not moved away. ctr2 rises in the screw3, screw4 and screw5 steps (3 in all), and each
        // of those steps ends by preparing the next screw's collider.
        if (other.gameObject.name == "screw3" && gameObject.name == "screw_driver1")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr2++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", -0.9f, "y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screw4").GetComponent<BoxCollider>().enabled = true;
            // The next screw's BoxCollider is switched on as a non-trigger, and its Rigidbody is
            // destroyed. Unity reports a trigger contact only when at least one of the two
            // colliders is a trigger and at least one of them has a Rigidbody. For the next
            // contact with screw_driver1, both conditions must therefore be met by the driver
            // itself.
            GameObject.Find("screw4").GetComponent<BoxCollider>().isTrigger = false;
            Destroy(GameObject.Find("screw4").GetComponent<Rigidbody>());
        }
        // screw4 link, handing on to screw5 with the same collider and Rigidbody change.
        if (other.gameObject.name == "screw4" && gameObject.name == "screw_driver1")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr2++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", 0.1f, "y", 0.68f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screw5").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw5").GetComponent<BoxCollider>().isTrigger = false;
            Destroy(GameObject.Find("screw5").GetComponent<Rigidbody>());

        }
        // screw5 link, handing on to screw6 the same way.
        if (other.gameObject.name == "screw5" && gameObject.name == "screw_driver1")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr2++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", 1.85f, "y", -0.23f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", -2.45f, "y", 1.78f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screw6").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("screw6").GetComponent<BoxCollider>().isTrigger = false;
            Destroy(GameObject.Find("screw6").GetComponent<Rigidbody>());

        }
        // Final screw_driver1 link. From contact: the approach ends at 1 s and the turn at 3 s,
        // then a wait runs to 4 s. At 4 s the driver is sent to world (8.5, -2.6) and its collider
        // goes off. At 5 s the tool buttons, the magnifier sprite and the hand sprite are hidden.
        // At 6 s magbg is deactivated, the lense is given a collider and a Drag, and hand4 is
        // shown animating.
        if (other.gameObject.name == "screw6" && gameObject.name == "screw_driver1")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", 0.26f, "y",-1.98f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("screw_driver1"), iTween.Hash("x", 8.5f, "y",-2.6f,"time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(1f);
            GameObject.Find("screw_btn").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("brush_btn").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("screw_btn").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("magnifier").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1f);
            magbg.SetActive(false);
            GameObject.Find("lense").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("lense").AddComponent<Drag>();
            GameManager.Instance.lensectr1 = 1;
            GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand4").GetComponent<Animator>().enabled = true;

        }
        // screw1 placed in screw_hole. There is no wait here, so the screwcount test runs in the
        // same frame as the increment. Together with screw2's branch below, the second seated
        // screw (screwcount 2 if it started at 0) slides screw_btn1 to local (-4.16, -1.25) and
        // fires the effects.
        if (other.gameObject.name == "screw_hole" && gameObject.name=="screw1")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f,"time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.Instance.screwcount++;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(gameObject, iTween.Hash("x", -0.27f, "y", -0.39f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            if(GameManager.Instance.screwcount==2)
            {
                iTween.MoveTo(GameObject.Find("screw_btn1"), iTween.Hash("x", -4.16f, "y", -1.25f,"time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            }
        }
        // screw2 in screw_hole1, seated at local (1.77, -0.502), sharing screwcount with screw1.
        if (other.gameObject.name == "screw_hole1" && gameObject.name == "screw2")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.Instance.screwcount++;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(gameObject, iTween.Hash("x", 1.77f, "y", -0.502f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            if (GameManager.Instance.screwcount == 2)
            {
                iTween.MoveTo(GameObject.Find("screw_btn1"), iTween.Hash("x", -4.16f, "y", -1.25f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            }
        }
        // screw_driver2 over screw1. It counts in ctr3 and leaves screw1 where it is. It looks
        // itself up with GameObject.Find("screw_driver2") for the tweens and the re-added Drag,
        // and ends by enabling screw2's collider.
        if (other.gameObject.name == "screw1" && gameObject.name == "screw_driver2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr3++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver2"), iTween.Hash("x", -0.3f, "y", -1.05f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            gameObject.GetComponent<Animator>().enabled = false;
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            // Only x is given, so the driver springs back to (-2.37, -1.05), keeping the y it
            // reached on the approach.
            iTween.MoveTo(GameObject.Find("screw_driver2"), iTween.Hash("x", -2.37f,  "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            yield return new WaitForSeconds(1f);
            GameObject.Find("screw_driver2").AddComponent<Drag>();
            GameObject.Find("screw2").GetComponent<BoxCollider>().enabled = true;
        }

        // screw_driver2 over screw2. ctr3 rises again, 2 in all over both screws. The driver
        // leaves along x to -8.3 at 3 s, and at 4 s magnifier_btn1 springs along x to 4.14 in
        // world space. The driver keeps its collider and gets no Drag back.
        if (other.gameObject.name == "screw2" && gameObject.name == "screw_driver2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr3++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver2"), iTween.Hash("x", 1.8f, "y", -1.16f, "time", 1f, "easetype", iTween.EaseType.linear));
            Destroy(gameObject.GetComponent<Drag>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver2"), iTween.Hash("x", -8.3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("magnifier_btn1"), iTween.Hash("x",4.14f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
           
        }
        
        
        // magnifier1 on magcollider1 moves in world space to (2.5, -0.27). Unlike the magnifier
        // step there are no effects; magbg1 comes on after the 1-second tween.
        if (other.gameObject.name == "magcollider1" && gameObject.name == "magnifier1")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", 2.5f, "y", -0.27f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            magbg1.SetActive(true);
           
        }
        // glue1 applied to broken_dailer1, paced in whole seconds from contact. The glue reaches
        // (2.62, 0.09) at 1 s and gluepart starts. layer1's drawn height grows to 0.1 at 2 s, 0.2
        // at 3 s and 0.26 at 4 s, when the particles stop. At 5 s the glue slides along x to 9.15.
        // At 6 s broken_dailer1 gets a Drag and the hand sprite appears at local (0.61, 0.31).
        if(other.gameObject.name=="broken_dailer1" && gameObject.name=="glue1")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(gameObject, iTween.Hash("x", 2.62f, "y", 0.09f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("gluepart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            // SpriteRenderer.size changes what is drawn only when the renderer's draw mode is
            // Sliced or Tiled. Here the width stays 0.15 while the height grows in three steps.
            GameObject.Find("layer1").GetComponent<SpriteRenderer>().size = new Vector2(0.15f, 0.1f);
            yield return new WaitForSeconds(1f);
            GameObject.Find("layer1").GetComponent<SpriteRenderer>().size = new Vector2(0.15f, 0.2f);
            yield return new WaitForSeconds(1f);
            GameObject.Find("layer1").GetComponent<SpriteRenderer>().size = new Vector2(0.15f, 0.26f);
            GameObject.Find("gluepart").GetComponent<ParticleSystem>().Stop();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(gameObject, iTween.Hash("x", 9.15f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("broken_dailer1").AddComponent<Drag>();
           
            GameObject.Find("hand").transform.localPosition = new Vector2(0.61f, 0.31f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        // lid dropped on collider. The lid's sorting order is set to 3, and the hand's Animator is
        // destroyed rather than disabled, so it can no longer be re-enabled. collider's box is off
        // during the 1-second tween and is turned back on at the end, after oldbattery1 to
        // oldbattery6 are enabled, so battery contacts register only from then on.
        if (other.gameObject.name == "collider" && gameObject.name == "lid")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("hand").GetComponent<Animator>());
            Destroy(gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -3.61f, "y", -1.13f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            // Names are built as "oldbattery" + i for i from 1 to 6. A name missing from the scene
            // makes Find return null, and the GetComponent call on it then throws.
            for (int i = 1; i <= 6; i++)
            {
                GameObject.Find("oldbattery" + i).GetComponent<BoxCollider>().enabled = true;
            }
            GameObject.Find("hand").transform.localPosition = new Vector2(-2.38f, 0.53f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            other.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        // An old battery, recognised by tag, dropped on collider. count rises at once, the
        // battery's Drag and collider are removed, and it moves to local (-3.91, -2.31), the same
        // spot for all six.
        if(other.gameObject.name=="collider" && gameObject.tag=="oldbattery")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.count++;
            Destroy(gameObject.GetComponent<Drag>());
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(gameObject, iTween.Hash("x", -3.91f, "y", -2.31f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            // Checked after the 1-second wait. From count 0, the sixth battery makes 6.
            // newbattery1 to newbattery6 then slide to local x 3.58, collider moves to local x
            // -2.32, and a second later the hand sprite appears at (3.47, -0.17). collider's box
            // is turned off and on again in the same frame, so it ends enabled at its new spot.
            if(GameManager.Instance.count==6)
            {
                other.gameObject.GetComponent<BoxCollider>().enabled = false ;
                for(int i=1;i<=6;i++)
                {
                    iTween.MoveTo(GameObject.Find("newbattery"+i), iTween.Hash("x",3.58f, "time",1f, "easetype", iTween.EaseType.linear, "islocal", true));
                }
                iTween.MoveTo(GameObject.Find("collider"), iTween.Hash("x", -2.32f,  "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("collider").GetComponent<BoxCollider>().enabled = true;
                yield return new WaitForSeconds(1f);
                GameObject.Find("hand").transform.localPosition = new Vector2(3.47f, -0.17f);
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            }
        }
        // New battery, recognised by tag, dropped on collider. Its sorting order is raised by 1
        // while it moves and set to 2 once it lands, and count1 rises before the wait. Each name
        // has its own slot in a column at local x -2.32, about 0.27 apart: y is -0.41, -0.68,
        // -0.94, -1.21, -1.48 and -1.74 for newbattery1 to newbattery6.
        if(other.gameObject.name=="collider" && gameObject.tag=="newbattery")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

            gameObject.GetComponent<SpriteRenderer>().sortingOrder += 1;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            GameManager.Instance.count1++;
            // The six name tests are separate ifs, and only one can match a given name. A
            // newbattery-tagged object with any other name skips every wait and reaches the count1
            // check in the same frame.
            if(gameObject.name=="newbattery1")
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", -2.32f, "y",-0.41f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                
                yield return new WaitForSeconds(1f);
                 gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }
            if (gameObject.name == "newbattery2")
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", -2.32f, "y", -0.68f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }
            if (gameObject.name == "newbattery3")
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", -2.32f, "y", -0.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }
            if (gameObject.name == "newbattery4")
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", -2.32f, "y", -1.21f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }
            if (gameObject.name == "newbattery5")
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", -2.32f, "y", -1.48f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }
            if (gameObject.name == "newbattery6")
            {
                iTween.MoveTo(gameObject, iTween.Hash("x", -2.32f, "y", -1.74f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1f);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }

                
            // From count1 0, the sixth battery makes 6 and the effects fire. collider's box goes
            // off, the lid slides back to local (-2.34, -1.16), and the hand sprite, lense1 and
            // lenscollide are enabled for the lens step.
            if (GameManager.Instance.count1==6)
            {
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();

                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("lid"), iTween.Hash("x", -2.34f, "y", -1.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("hand").transform.localPosition = new Vector2(0.369f, 0.53f);
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lense1").GetComponent<BoxCollider>().enabled = true;
              GameObject.Find("lenscollide").GetComponent<BoxCollider>().enabled = true;

            }
        }
        // lense1 on lenscollide moves to local (5.94, -1.11). After the 1-second tween, lense_btn
        // slides to local (4.11, -2.46) and lense2 starts pulsing in local scale to 0.5.
        // lenscollide's box is switched off here, so the lense2 branch below can fire only after
        // it is enabled again.
        if (other.gameObject.name == "lenscollide" && gameObject.name == "lense1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
           
            iTween.MoveTo(GameObject.Find("lense1"), iTween.Hash("x", 5.94f, "y", -1.11f, "time", 1f, "easetype", iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("lense_btn"), iTween.Hash("x", 4.11f, "y", -2.46f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("lense2"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 0.5f, "looptype", iTween.LoopType.pingPong,"islocal",true));
        }
        // lense2 on lenscollide. A local ScaleTo of 0.6 is started and the old battery sprites are
        // hidden. After 1.5 s, dirt1 and dirt2 appear and lensebg is activated.
        if (other.gameObject.name == "lenscollide" && gameObject.name == "lense2")
        {
            iTween.ScaleTo(GameObject.Find("lense2"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
           
            iTween.MoveTo(GameObject.Find("lense2"), iTween.Hash("x", 0.55f, "y", -1.11f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            for (int i = 1; i <= 6; i++)
            {
                GameObject.Find("oldbattery" + i).GetComponent<SpriteRenderer>().enabled = false;
            }
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("dirt1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dirt2").GetComponent<SpriteRenderer>().enabled = true;
            lensebg.SetActive(true);
        }
        // Each mist-tagged patch touched by spraycollide plays spraysound, becomes visible and has
        // its collider turned off, so it adds to ctr only once.
        if(other.gameObject.tag=="mist" && gameObject.name=="spraycollide")
        {
            GameObject.Find("spraysound").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.ctr++;
            yield return new WaitForSeconds(1f);
            // Tested after the wait. With ctr at 0 when spraying begins, the fifth patch makes 5.
            // ctr is also raised by the screw1 and screwl steps and set to 20 by the screw3 step,
            // so this test depends on the value ctr holds when spraying starts. On 5, the spray
            // loses its Drag and moves to local (8.56, -1.48), and cloth_btn's tk2dButton is
            // enabled.
            if(GameManager.Instance.ctr==5)
            {
                GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                gameObject.GetComponent<BoxCollider>().enabled = false;
               
                Destroy(GameObject.Find("spray").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("x", 8.56f, "y",-1.48f,"time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
               GameObject.Find("cloth_btn").GetComponent<tk2dButton>().enabled = true;

            }
        }
        // Cloth rubbing fades dirt by 0.07 per entry, with no collider change and no completion
        // check. From alpha 1, fourteen entries leave about 0.02 and the fifteenth takes it below
        // zero. RGB is reset to white each time, as in the first dirt branch.
        if(other.gameObject.tag=="dirt" && gameObject.name=="clothcleaning")
        {
            GameObject.Find("rubsound").GetComponent<AudioSource>().Play();
            other.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.GetComponent<SpriteRenderer>().color.a - 0.07f);
        }
        // screwl with screw_driver3. ctr rises and the driver moves in local space to (-1.09,
        // -1.97), then turns for 2 s. It then returns to local (-2.46, -2.2) while screwl goes to
        // local (3.75, -2.41). At 4 s Drag is back and screwl1's collider is on.
        if (other.gameObject.name == "screwl" && gameObject.name == "screw_driver3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(gameObject, iTween.Hash("x", -1.09f, "y", -1.97f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver3"), iTween.Hash("x", -2.46f, "y", -2.2f,"time", 1f, "easetype", iTween.EaseType.linear,"islocal",true));
            iTween.MoveTo(GameObject.Find("screwl"), iTween.Hash("x", 3.75f, "y",-2.41f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screwl1").GetComponent<BoxCollider>().enabled = true;
        }
        // Last screw_driver3 step. At 3 s screwl1 goes to local (2.2, -2.43) and the driver to
        // local (-5.7, -2.2). At 4 s the effects fire, the hand sprite is placed at (-0.04, 0.97),
        // and lidd and lidcollider get their colliders back for the lid step. The driver gets no
        // Drag back.
        if (other.gameObject.name == "screwl1" && gameObject.name == "screw_driver3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("screw_driver3"), iTween.Hash("x", 1.29f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screwl1"), iTween.Hash("x", 2.2f, "y",-2.43f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("screw_driver3"), iTween.Hash("x", -5.7f, "y",-2.2f,"time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();

            GameObject.Find("hand").transform.localPosition = new Vector2(-0.04f, 0.97f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("lidd").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("lidcollider").GetComponent<BoxCollider>().enabled = true;
        }
        // lidd on lidcollider moves to local (3.19, -0.32). After the 1-second tween,
        // magnifier_btn's tk2dButton is enabled and the button pulses to 0.8.
        if (other.gameObject.name == "lidcollider" && gameObject.name == "lidd")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("lidd"), iTween.Hash("x", 3.19f, "y",-0.32f,"time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("magnifier_btn").GetComponent<tk2dButton>().enabled = true;
            iTween.ScaleTo(GameObject.Find("magnifier_btn"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));


        }
        // magnifier11 on lidcollider is tweened to local (0.03, -1.61) and hidden after the 1 s
        // move. Then flash1 is activated and the effects fire.
        if (other.gameObject.name == "lidcollider" && gameObject.name == "magnifier11")
        {

            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("magnifier11"), iTween.Hash("x", 0.03f, "y", -1.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
           gameObject.GetComponent<SpriteRenderer>().enabled = false;
            flash1.SetActive(true);
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
        }
        // Wire steps: blue_right with bcollide here, green_right with gcollide and red_right with
        // rcollide below. Each raises count, hides a hand sprite, turns off both colliders and
        // shows its coloured sprite. After 1 s each tests count against 3; from 0, the third wire
        // joined makes 3.
        if(other.gameObject.name=="blue_right" && gameObject.name=="bcollide")
        {
            GameManager.Instance.count++;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
           gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            if(GameManager.Instance.count==3)
            {
                // This completion block is repeated verbatim in the green and red branches, and
                // whichever of them reads count as 3 after its wait runs it. flash_base1 is
                // deactivated, bluel, greenl and redl are shown, and the six "(1)" sprites are
                // hidden. lidd slides back over 2 s to local (0, -0.32), and screwl and screwl1
                // get Drag, become triggers and are enabled for the screw-hole step.
                GameObject.Find("flash_base1").SetActive(false);
                GameObject.Find("bluel").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("greenl").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("redl").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("blue_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("blue_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("lidd"), iTween.Hash("x", -0f, "y", -0.32f, "time",2f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("screwl").AddComponent<Drag>();
                GameObject.Find("screwl1").AddComponent<Drag>();
                GameObject.Find("screwl").GetComponent<BoxCollider>().isTrigger = true;
                GameObject.Find("screwl1").GetComponent<BoxCollider>().isTrigger = true;
                GameObject.Find("screwl").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("screwl1").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // Green wire, with the same steps as blue, hiding hand2.
        if(other.gameObject.name=="green_right" && gameObject.name=="gcollide")
        {
            GameManager.Instance.count++;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.count == 3)
            {
                GameObject.Find("flash_base1").SetActive(false);
                GameObject.Find("bluel").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("greenl").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("redl").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("blue_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("blue_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("lidd"), iTween.Hash("x",-0f, "y",-0.32f,"time",2f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("screwl").AddComponent<Drag>();
                GameObject.Find("screwl1").AddComponent<Drag>();
                GameObject.Find("screwl").GetComponent<BoxCollider>().isTrigger = true;
                GameObject.Find("screwl1").GetComponent<BoxCollider>().isTrigger = true;
                GameObject.Find("screwl").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("screwl1").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // Red wire, with the same steps, hiding hand1.
        if(other.gameObject.name=="red_right" && gameObject.name=="rcollide")
        {
            GameManager.Instance.count++;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("red").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.count == 3)
            {
                GameObject.Find("flash_base1").SetActive(false);
                GameObject.Find("bluel").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("greenl").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("redl").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("blue_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("blue_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("red_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green_left (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("green_right (1)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.MoveTo(GameObject.Find("lidd"), iTween.Hash("x",-0f, "y",-0.32f,"time",2f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("screwl").AddComponent<Drag>();
                GameObject.Find("screwl1").AddComponent<Drag>();
                GameObject.Find("screwl").GetComponent<BoxCollider>().isTrigger = true;
                GameObject.Find("screwl1").GetComponent<BoxCollider>().isTrigger = true;
                GameObject.Find("screwl").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("screwl1").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // screwl seated in screw_holel over 2 s at local (-1.18, -1.95). Both hole colliders are
        // turned off, not only this one. There is no wait, so ctr1 is raised and tested in the
        // same frame. After this, the screwl1 branch below fires only once screw_holel1's collider
        // is enabled again.
        if (other.gameObject.name == "screw_holel" && gameObject.name == "screwl")
        {
            GameObject.Find("screw_holel").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("screw_holel1").GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("screwl"), iTween.Hash("x", -1.18f,"y",-1.95f,"time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameManager.Instance.ctr1 += 1;
            // ctr1 is also raised by the screw3 to screw5 steps, so reaching 2 here depends on its
            // value beforehand; from 0, the second seated screw makes 2. screw_driver4 then slides
            // to local x -2.61, and screwl's collider is turned back on for the driver.
            if(GameManager.Instance.ctr1==2)
            {
                iTween.MoveTo(GameObject.Find("screw_driver4"), iTween.Hash("x", -2.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("screwl").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // screwl1 in screw_holel1, seated over 2 s at local (1.24, -1.97), sharing ctr1 with
        // screwl.
        if (other.gameObject.name == "screw_holel1" && gameObject.name == "screwl1")
        {
            GameObject.Find("screw_holel").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("screw_holel1").GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("screwl1"), iTween.Hash("x", 1.24f, "y", -1.97f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameManager.Instance.ctr1 += 1;
            if (GameManager.Instance.ctr1 == 2)
            {
                iTween.MoveTo(GameObject.Find("screw_driver4"), iTween.Hash("x", -2.61f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("screwl").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // screw_driver4 over screwl. ctr2 rises, and the driver runs the same 1 s approach, 2 s
        // turn and 1 s return as screw_driver3, but screwl stays where it is. At 4 s Drag is back
        // and screwl1's collider is on.
        if (other.gameObject.name == "screwl" && gameObject.name == "screw_driver4")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr2++;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(gameObject, iTween.Hash("x", -1.09f, "y", -1.97f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver4"), iTween.Hash("x", -2.46f, "y", -2.2f,"time", 1f, "easetype", iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(1f);
            gameObject.AddComponent<Drag>();
            GameObject.Find("screwl1").GetComponent<BoxCollider>().enabled = true;
        }
        // Final step. The driver leaves to local (-5.7, -2.2) at 3 s. At 4 s next, replay and
        // rateus slide to local x 4.16, TsAdsManager.ShowChartboost is called, and the effects
        // fire.
        if (other.gameObject.name == "screwl1" && gameObject.name == "screw_driver4")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject.GetComponent<Drag>());
            iTween.MoveTo(GameObject.Find("screw_driver4"), iTween.Hash("x", 1.29f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("screwsound").GetComponent<AudioSource>().Stop();
            gameObject.GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("screw_driver4"), iTween.Hash("x", -5.7f, "y",-2.2f,"time", 1f, "easetype", iTween.EaseType.linear,"islocal",true));
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", 4.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("rateus"), iTween.Hash("x", 4.16f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
             TsAdsManager.ShowChartboost();
            GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
        }



    }

    // Update is called once per frame
    void Update()
    {

    }
}
