/*
 * Lets the player drag a scene object with the mouse and, based on the object's exact name, turns
 * that drag into one step of a face treatment. Pressing hides the cursor, raises ActionDownEvent,
 * starts the matching shower effects and saves the object's position in GameManager. Each frame
 * the button is held, the object follows the cursor. If it is inside a fixed rectangle, it raises
 * or lowers the alpha of named sprites by 0.005. When a step's alpha target is reached, the
 * component removes itself and calls the matching method on face_spa_scene. Releasing stops the
 * sounds and particles and snaps the object back to the saved position. Shower tools raise the
 * shared water drop sprites and towel tools lower them again, so a towel step works on what a
 * shower step left.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so this
/// attribute makes sure a BoxCollider is present wherever Drag is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
  /// <summary>
  /// AudioSource holder for the shower loop. It is shared by all three showers, which start it on
  /// press and stop it on release or when their step completes.
  /// </summary>
  public GameObject shawer_sound;
    #region Properties

    /// <summary>
    /// Raised after the press-time setup of offset and cursor, but before the shower particles
    /// start and the position is saved; the null check in OnMouseDown is needed because invoking an
    /// event with no subscribers would throw.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised once per OnMouseDrag call, right after the object has been moved, so subscribers read
    /// the new position.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised in OnMouseUp after the cursor is shown but before the object is moved back, so
    /// subscribers still see the release position.
    /// </summary>
    public event Action ActionUpEvent;

    #endregion

    #region Fields

    /// <summary>
    /// Only its z is read, as the depth for both screen-to-world conversions. Nothing in this class
    /// assigns it, so it keeps its default of zero.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// The gap between the object's position and the cursor's world point at press time. Adding it
    /// back during the drag stops the object from jumping so that its pivot sits under the cursor.
    /// </summary>
    private Vector3 offset;

    #endregion

    #region Methods

    /// <summary>
    /// Called by Unity when the mouse button goes down over this object's collider. The offset and
    /// the saved position set here are what OnMouseDrag and OnMouseUp depend on.
    /// </summary>
    private void OnMouseDown()
    {
        // Example: object at (1, 2) and cursor world point at (0.5, 1.5) gives an offset of (0.5,
        // 0.5), so the object keeps that distance from the cursor while dragged. The same z is
        // used here and in OnMouseDrag, so while the camera stays put, the z part of offset
        // cancels and the object keeps its depth.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden for the whole drag and is shown again by OnMouseUp or by any
        // branch that ends a step.
        Cursor.visible = false;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // Each shower starts its own particle system together with the shared shower sound.
        // Release stops them again, and so does finishing that shower's step.
        if (gameObject.transform.name == "showrr")
        {
            // GameObject.Find returns only active objects. If shower_particl is missing or
            // inactive, this line fails, and so does every other Find-based line in this class for
            // the object it names.
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
            shawer_sound.GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "showrr2")
        {
            GameObject.Find("shower_particl2").GetComponent<ParticleSystem>().Play();
             shawer_sound.GetComponent<AudioSource>().Play();
        }


        if (gameObject.transform.name == "showrr3")
        {
            GameObject.Find("shower_particl3").GetComponent<ParticleSystem>().Play();
             shawer_sound.GetComponent<AudioSource>().Play();
        }

        // This tool only switches on its Animator here. Nothing in this class switches it off
        // again.
        if (gameObject.transform.name == "sessior")
        {
            GameObject.Find("sessior").GetComponent<Animator>().enabled=true;
        }



            // GameManager holds a single saved position that OnMouseUp reads back. Each press on
            // any Drag object overwrites it with that object's own position before any drag frame
            // runs.
            GameManager.Instance.is_old_position = gameObject.transform.position;

    }

    /// <summary>
    /// Unity calls this every frame while the button stays down after a press on this object, even
    /// when the mouse is not moving. So each in-rect step below advances by one 0.005 alpha change
    /// per frame for as long as the button is held there.
    /// </summary>
    private void OnMouseDrag()
    {
		// Uses the same depth as OnMouseDown, so adding offset turns the cursor's world point back
		// into the object's own position frame.
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // The object is moved before any rectangle test, so every check below uses this frame's
        // new position.
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
				transform.position = cursorPosition;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        // The four nested tests admit only x strictly between -1.42 and 1.49 and y strictly
        // between -1 and 2.53. A tool exactly at x = 1.49 counts as outside and changes nothing.
        // The shower, towel, mask brush and cleanser branches below all reuse this same rectangle.
        if (gameObject.transform.name == "whitining_mask-brush")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            // Adds 0.005 to the whitening mask's alpha each frame the brush is
                            // inside the rectangle. Starting from 0 it takes about 200 frames,
                            // roughly 3.3 seconds at 60 fps, to reach 1, so the speed depends on
                            // frame rate. Building a new Color with RGB 1, 1, 1 also resets any
                            // tint on the sprite to white.
                            GameObject.Find("whitening-mask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("whitening-mask").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            // Playing only when not already playing keeps the loop from restarting
                            // on every drag frame. OnMouseUp stops it on release.
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                  GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // Uses >= rather than == because repeated float steps of 0.005 need
                            // not land exactly on 1.
                            if (GameObject.Find("whitening-mask").GetComponent<SpriteRenderer>().color.a >= 1f)
                            {
                                // Removing this component ends all further drag handling for this
                                // tool, including OnMouseUp, so the cursor is shown again here. From
                                // then on this script no longer restores the tool's position. Destroy
                                // takes effect at the end of the frame, so the lines after it in
                                // this block still run.
                                GameObject.Destroy(gameObject.GetComponent<Drag>());
                                Cursor.visible = true;
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                                 GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().whitening_mask_back();
                            }

                        }
                    }
                }
            }
        }

        // A shower turns a mask step around: the mask fades out while the water drops fade in. Its
        // particles and the shared sound were started in OnMouseDown.
        if (gameObject.transform.name == "showrr")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            // Lowers the whitening mask by 0.005 per in-rect frame. From a fully
                            // applied mask at alpha 1, it reaches 0 after about 200 frames.
                            GameObject.Find("whitening-mask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("whitening-mask").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            // Each of the 14 drops rises by 0.005 from its own alpha. With drops
                            // starting at 0 and the mask at 1, the drops reach 1 in the same frame
                            // the mask reaches 0.
                            GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            
                            // Only the mask's alpha ends this step. The drops are not checked, so
                            // they may be below 1 when it ends if they started lower than the mask
                            // was high.
                            if(GameObject.Find("whitening-mask").GetComponent<SpriteRenderer>().color.a<=0f)
                            {

                                // Here the scene callback runs first, then the particles and sound
                                // are stopped, and only then is the component removed. The other
                                // branches do this in a different order.
                                GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().showrr_back1();
                                // The particles and the shower sound are stopped and the cursor
                                // shown here, since OnMouseUp no longer runs once this component
                                // is destroyed.
                                GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
                                shawer_sound.GetComponent<AudioSource>().Stop();
                                Debug.Log("ed");
                                GameObject.Destroy(gameObject.GetComponent<Drag>());
                                Cursor.visible = true;
                            }


                        }
                    }
                }
            }
        }
        // The towel reverses the shower's effect on the water drops and ends once the first drop
        // has faded out.
        if (gameObject.transform.name == "towel")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            // Same play-once guard as the brushes, using the shared Spunch_S
                            // source that OnMouseUp stops on every release.
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // Only drop1 is lowered from its own alpha. Each later line reads
                            // drop1's already updated alpha rather than its own.
                            GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            // Worked trace: drop1 at 0.5 becomes 0.495, and this line and every
                            // later drop line set their drop to 0.495 - 0.005 = 0.49. From the
                            // first towel frame on, drops 2 to 14 all sit 0.005 below drop1.
                            GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            // The end test looks only at drop1. Starting from 1 it reaches 0 after
                            // about 200 frames, when the other drops are already a step lower.
                            if (GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a <= 0f)
                            {
                                GameObject.Destroy(gameObject.GetComponent<Drag>());
                                Cursor.visible = true;
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                                 GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().towel_back1();
                            }



                        }
                    }
                }
            }
        }
        // Same pattern as the whitening brush, applied to the tomatomask sprite.
        if (gameObject.transform.name == "tomato_mask-brush")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            // +0.005 per in-rect frame, with RGB forced to white as in the other
                            // fades.
                            GameObject.Find("tomatomask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("tomatomask").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                   GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // The >= test ends the step on the first frame the alpha reaches or
                            // passes 1.
                            if (GameObject.Find("tomatomask").GetComponent<SpriteRenderer>().color.a >= 1f)
                            {
                                // The scene callback runs before the component is removed here,
                                // the reverse of the whitening brush order. The lines after
                                // Destroy still run in this frame.
                                GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().tomato_mask_back();
                                GameObject.Destroy(gameObject.GetComponent<Drag>());
                                Cursor.visible = true;
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                            }

                        }
                    }
                }
            }
        }

        // Second shower: fades tomatomask out and the water drops in, with its own particle system
        // shower_particl2.
        if (gameObject.transform.name == "showrr2")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect showrr2");
                            // As with the first shower, only this mask's alpha decides when the
                            // step ends.
                            GameObject.Find("tomatomask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("tomatomask").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color.a + 0.005f);

                             // Ends once tomatomask's alpha is at or below 0. From 1 this takes
                             // about 200 in-rect frames.
                             if(GameObject.Find("tomatomask").GetComponent<SpriteRenderer>().color.a<=0f)
                            {
                                 GameObject.Destroy(gameObject.GetComponent<Drag>());
                                 Cursor.visible = true;
                                 // Stopped here as well as in OnMouseUp, because once the
                                 // component is removed OnMouseUp no longer runs for this tool and
                                 // would not stop the particles.
                                 GameObject.Find("shower_particl2").GetComponent<ParticleSystem>().Stop();
                                 shawer_sound.GetComponent<AudioSource>().Stop();
                                GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().showrr_back2();
                            }




                        }
                    }
                }
            }
        }
        // Same drying logic as the first towel, including every drop after the first being set
        // from drop1. The difference is that completion calls towel_back2.
        if (gameObject.transform.name == "towel2")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // drop1 is the only drop lowered from its own alpha. Drops 2 to 14
                            // below again copy drop1's new alpha minus 0.005.
                            GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            // The component is removed before Spunch_S is stopped and towel_back2
                            // is called. All of it happens in this same frame.
                            if (GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a <= 0f)
                            {

                                 GameObject.Destroy(gameObject.GetComponent<Drag>());
                                 Cursor.visible = true;
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                                GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().towel_back2();
                            }



                        }
                    }
                }
            }
        }
        // Third mask brush, filling the cucumbermask sprite the same way as the other two brushes.
        if (gameObject.transform.name == "cucumber_mask-brush")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            GameObject.Find("cucumbermask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("cucumbermask").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // Example: a mask starting at 0 passes the test after about 200
                            // in-rect frames. Then the loop sound is stopped and cucmber_mask_back
                            // is called.
                            if (GameObject.Find("cucumbermask").GetComponent<SpriteRenderer>().color.a >= 1f)
                            {
                                GameObject.Destroy(gameObject.GetComponent<Drag>());
                                Cursor.visible = true;
                                 GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                                 GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().cucmber_mask_back();

                            }

                        }
                    }
                }
            }
        }

        // Third shower, which differs from the first two by requiring two conditions before its
        // step ends.
        if (gameObject.transform.name == "showrr3")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            // The mask falls and the drops rise by 0.005 per in-rect frame, as in
                            // the other showers.
                            GameObject.Find("cucumbermask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("cucumbermask").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color.a + 0.005f);
                            GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color.a + 0.005f);

                             // Unlike the first two showers, a cleared mask alone is not enough
                             // here; the nested test below must also hold.
                             if(GameObject.Find("cucumbermask").GetComponent<SpriteRenderer>().color.a<=0f)
                            {
                                // drop1 must also reach full alpha. Example: drops at 0 and the
                                // mask at 0.6 when the shower starts leaves the mask at 0 after
                                // 120 frames with drop1 at 0.6, so the step keeps running for
                                // about 80 more frames until drop1 reaches 1.
                                if(GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a>=1f)
                                {
                                 GameObject.Destroy(gameObject.GetComponent<Drag>());
                                 Cursor.visible = true;
                                 GameObject.Find("shower_particl3").GetComponent<ParticleSystem>().Stop();
                                 shawer_sound.GetComponent<AudioSource>().Stop();
                                GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().showrr_back3();
                                }
                            }




                        }
                    }
                }
            }
        }
        // Third towel, identical in how it dries the drops to the first two; completion calls
        // towel_back3.
        if (gameObject.transform.name == "towel3")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop4").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop5").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop6").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop7").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop8").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop9").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop10").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop12").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop13").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("water drop14").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            // As in the other towels, drop1's alpha alone decides the end.
                            if (GameObject.Find("water drop1").GetComponent<SpriteRenderer>().color.a <= 0f)
                            {
                                GameObject.Destroy(gameObject.GetComponent<Drag>());
                                Cursor.visible = true;
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                                GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().towel_back3();
                            }



                        }
                    }
                }
            }
        }
        // The cleanser fades two sprites at the same rate and finishes only when both are gone.
        if (gameObject.transform.name == "pimple-cleanser")
        {
            if (gameObject.transform.position.x > -1.42f)
            {
                if (gameObject.transform.position.x < 1.49f)
                {
                    if (gameObject.transform.position.y > -1f)
                    {
                        if (gameObject.transform.position.y < 2.53f)
                        {
                            Debug.Log("object in rect");
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // dust and pimples each lose 0.005 per in-rect frame from their own
                            // alpha. If both start at 1, they reach 0 together after about 200
                            // frames.
                            GameObject.Find("dust").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("dust").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            GameObject.Find("pimples").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("pimples").GetComponent<SpriteRenderer>().color.a - 0.005f);
                            if(!GameObject.Find("Spunch_S").GetComponent<AudioSource>().isPlaying)
                            {
                                   GameObject.Find("Spunch_S").GetComponent<AudioSource>().Play();
                            }
                            // Both alphas must be at or below 0. If one started lower, the step
                            // waits for the other to clear.
                            if (GameObject.Find("dust").GetComponent<SpriteRenderer>().color.a <= 0f)
                            {
                                if (GameObject.Find("pimples").GetComponent<SpriteRenderer>().color.a <= 0f)
                                {
                                    GameObject.Destroy(gameObject.GetComponent<Drag>());
                                    Cursor.visible = true;
                                    GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();
                                    GameObject.Find("face_spa_scene").GetComponent<face_spa_scene>().pimple_cleanser_back();

                                }
                            }



                        }
                    }
                }
            }
        }

         // This tool uses its own larger rectangle and only logs inside it. It changes no sprite
         // and never removes its component, so OnMouseUp always snaps it back to its saved
         // position.
         if (gameObject.transform.name == "sessior")
        {
            // x must be strictly between -2.85 and 3.03 and y strictly between -2.55 and 3.9.
            if (gameObject.transform.position.x > -2.85f)
            {
                if (gameObject.transform.position.x < 3.03f)
                {
                    if (gameObject.transform.position.y > -2.55f)
                    {
                        if (gameObject.transform.position.y < 3.9f)
                        {
                            Debug.Log("object in sessior rect");

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called by Unity when the mouse button is released after a press on this object. It never
    /// runs for a tool whose step has finished, because that branch has already removed the
    /// component.
    /// </summary>
    private void OnMouseUp()
    {
        // Undoes the hiding done in OnMouseDown for drags that end before a step completes.
        Cursor.visible = true;
        // Raised before the position restore below, so subscribers see where the object was
        // dropped.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        // Each shower stops only its own particle system, but all three stop the same shared sound
        // source.
        if (gameObject.transform.name == "showrr")
        {
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
            shawer_sound.GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "showrr2")
        {
            GameObject.Find("shower_particl2").GetComponent<ParticleSystem>().Stop();
            shawer_sound.GetComponent<AudioSource>().Stop();
        }


        if (gameObject.transform.name == "showrr3")
        {
            GameObject.Find("shower_particl3").GetComponent<ParticleSystem>().Stop();
            shawer_sound.GetComponent<AudioSource>().Stop();
        }
        // Runs for every tool, not only the brushes, towels and cleanser that start Spunch_S. So
        // releasing any tool silences that loop.
        GameObject.Find("Spunch_S").GetComponent<AudioSource>().Stop();

        // Puts the tool back at the position saved on press. As a result, an unfinished step
        // always returns its tool to where the drag began.
        gameObject.transform.position = GameManager.Instance.is_old_position;
    }

    #endregion
}
