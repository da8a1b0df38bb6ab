/*
 * Drives drag-and-drop steps in Unity 2D scenes. Unity calls OnMouseDown, OnMouseDrag and
 * OnMouseUp on the object carrying DDrag, and each handler branches on that object's name or tag
 * and on Application.loadedLevel. A press records the grab offset and home position, stops tweens
 * and shows hints. Each drag frame moves the object with the pointer and tests whether it lies
 * inside a target sprite's bounds; a hit poses the item, fades sprites or calls into scene1,
 * scene2 or scene7. Release puts the object back home, except in level 8. Many finished steps
 * destroy DDrag, so no release follows; progress is shared through GameManager.Instance flags, and
 * each handler ends by raising its event.
 */
using System;
using UnityEngine;

/// <summary>
/// The OnMouse callbacks below only reach objects that have a collider, and this attribute makes
/// Unity add a BoxCollider2D next to DDrag. That collider is what a press is hit-tested against,
/// and it is what the b1 to b4 branch removes from the unchosen buttons.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class DDrag : MonoBehaviour
{

    /// <summary>
    /// Raised as the very last step of OnMouseDown, after all the name, tag and level handling, and
    /// only when at least one handler is subscribed.
    /// </summary>
    public event Action ActionDownEvent;//鼠标按下时的委托；
    /// <summary>
    /// Raised at the end of every OnMouseDrag call. That includes the frame in which a drop
    /// destroys this component, because Destroy only takes effect after the frame.
    /// </summary>
    public event Action ActionMoveEvent;//鼠标移动时的委托；
    /// <summary>
    /// Raised at the end of OnMouseUp. It never fires for a drag whose drop destroyed this
    /// component, since a destroyed component receives no release callback.
    /// </summary>
    public event Action ActionUpEvent;//鼠标抬起时的委托；

    /// <summary>
    /// Only its z is read, as the screen depth for every ScreenToWorldPoint call in this class.
    /// Nothing here assigns the field, so at its default that depth is 0.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space vector from the pointer's point to the object, taken at press time. Adding it
    /// back during a drag keeps the spot that was grabbed under the pointer instead of jumping the
    /// object's centre to it.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Static, so all DDrag instances share one slot, and each press overwrites it. OnMouseUp moves
    /// the released object to this value, which works because one mouse presses one object at a
    /// time.
    /// </summary>
    public static Vector2 setPosOnUP;
    /// <summary>
    /// Sprites that dragdisable sends to sorting order 21. Each entry must be a GameObject with a
    /// tk2dSprite component.
    /// </summary>
    public GameObject[] insect; 

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Sets every sprite listed in insect to sorting order 21. An empty array does nothing; a null
    /// array, a null entry or an entry without tk2dSprite throws.
    /// </summary>
    void dragdisable()
    {
        foreach (GameObject go in insect)
        {
            go.GetComponent<tk2dSprite>().SortingOrder = 21;
        }
    }
    /// <summary>
    /// Unity calls this once, when the button goes down over this object's collider. The tests
    /// below are separate ifs, not an else-chain, so one object can match several of them: tool1
    /// pressed in level 4 runs the general tool1 block and then the level-4 tool1 block.
    /// </summary>
    void OnMouseDown()//分别对不同的工具进行层序的设置；通过对工具名称的比较来进行；   
    {
        // Worked example in x and y: with the object at (2, 1) and the pointer's world point at
        // (1.5, 0.5), offset becomes (0.5, 0.5). Any later pointer point plus (0.5, 0.5) is where
        // the object should sit.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Vector3 currentScreenPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Since offset was just derived from the same pointer point, this equals the object's own
        // position at this moment. Only the level-8 branch below uses it.
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPosition) + offset;
        // Saved before any branch moves the object, so OnMouseUp can return it to where it was
        // picked up.
        setPosOnUP = gameObject.transform.position;
        // In level 8 the object is set to its own x and y. Converting a Vector2 to a Vector3 sets
        // z to 0, so the only effect is flattening z before dragging starts.
        if (Application.loadedLevel == 8)
        {
            gameObject.transform.position = new Vector2(currentPosition.x, currentPosition.y);
        }



        // GameObject.Find returns the first active object with this name, which is this object
        // only when the name is unique in the scene. The same holds for every name-based lookup
        // below.
        if (gameObject.transform.name == "brush")
        {
            // The tween is stopped and ScaleBtnEffect12 removed for brush and for brush1.
            // OnMouseUp has no brush branch, so neither object gets the component back.
            iTween.Stop(GameObject.Find("brush"));
            Destroy(GameObject.Find("brush").GetComponent<ScaleBtnEffect12>());
        }
        if (gameObject.transform.name == "brush1")
        {
            iTween.Stop(GameObject.Find("brush1"));
            Destroy(GameObject.Find("brush1").GetComponent<ScaleBtnEffect12>());
        }
        // Tag tests run in addition to the name tests. Any object tagged pimpless plays the
        // picksound source, which must exist in that scene.
        if (gameObject.transform.tag == "pimpless")
        {
            GameObject.Find("picksound").GetComponent<AudioSource>().Play();
        }
        // b1 to b4 are mutually exclusive choices. Pressing one sets its Test flag and removes
        // both DDrag and BoxCollider2D from the other three, so they can no longer be pressed or
        // dragged.
        if (gameObject.transform.name == "b1")
        {
            iTween.Stop(GameObject.Find("b1"));
            Destroy(GameObject.Find("b1").GetComponent<ScaleBtnEffect12>());
            // The chosen button stays pressable and only ever sets its own flag. Because the other
            // three lose both DDrag and BoxCollider2D, at most one of Test1 to Test4 gets set
            // through these presses.
            GameManager.Instance.Test1 = true;
            Destroy(GameObject.Find("b2").GetComponent<DDrag>());
            Destroy(GameObject.Find("b3").GetComponent<DDrag>());
            Destroy(GameObject.Find("b4").GetComponent<DDrag>());
            Destroy(GameObject.Find("b2").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b3").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b4").GetComponent<BoxCollider2D>());
        }
        if (gameObject.transform.name == "b2")
        {
            iTween.Stop(GameObject.Find("b2"));
            Destroy(GameObject.Find("b2").GetComponent<ScaleBtnEffect12>());
            GameManager.Instance.Test2 = true;
            Destroy(GameObject.Find("b1").GetComponent<DDrag>());
            Destroy(GameObject.Find("b3").GetComponent<DDrag>());
            Destroy(GameObject.Find("b4").GetComponent<DDrag>());
            Destroy(GameObject.Find("b1").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b3").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b4").GetComponent<BoxCollider2D>());
        }
        if (gameObject.transform.name == "b3")
        {
            iTween.Stop(GameObject.Find("b3"));
            Destroy(GameObject.Find("b3").GetComponent<ScaleBtnEffect12>());
            GameManager.Instance.Test3 = true;
            Destroy(GameObject.Find("b2").GetComponent<DDrag>());
            Destroy(GameObject.Find("b1").GetComponent<DDrag>());
            Destroy(GameObject.Find("b4").GetComponent<DDrag>());
            Destroy(GameObject.Find("b2").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b1").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b4").GetComponent<BoxCollider2D>());
        }
        if (gameObject.transform.name == "b4")
        {
            iTween.Stop(GameObject.Find("b4"));
            Destroy(GameObject.Find("b4").GetComponent<ScaleBtnEffect12>());
            GameManager.Instance.Test4 = true;
            Destroy(GameObject.Find("b2").GetComponent<DDrag>());
            Destroy(GameObject.Find("b3").GetComponent<DDrag>());
            Destroy(GameObject.Find("b1").GetComponent<DDrag>());
            Destroy(GameObject.Find("b2").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b3").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("b1").GetComponent<BoxCollider2D>());
        }
        // Raises the held sprite to sorting order 121 so it draws over everything at lower orders
        // while carried. OnMouseUp has no d1 to d4 branch, so the raised order stays after
        // release.
        if (gameObject.transform.name == "d1")
        {
            GameObject.Find("d1").GetComponent<tk2dSprite>().SortingOrder = 121;
        }


        if (gameObject.transform.name == "d2")
        {
            GameObject.Find("d2").GetComponent<tk2dSprite>().SortingOrder = 121;
        }
        if (gameObject.transform.name == "d3")
        {
            GameObject.Find("d3").GetComponent<tk2dSprite>().SortingOrder = 121;
        }
        if (gameObject.transform.name == "d4")
        {
            GameObject.Find("d4").GetComponent<tk2dSprite>().SortingOrder = 121;
        }
        // This branch runs in every level. Level 7 looks up scene7, any other level looks up
        // scene2, and the branch activates that component's a1 object. The matching scene object
        // must exist wherever tool1 is pressed, including levels 4 and 6, whose own tool1 branches
        // come further down.
        if (gameObject.transform.name == "tool1")
        {
            iTween.Stop(GameObject.Find("tool1"));
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(true);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(true);
            // The effect component is removed while the tool is held. OnMouseUp adds a new
            // ScaleBtnEffect12 to tool1, tool2, tool3 and tool5, but only when the release
            // callback is reached.
            Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());
        }
        if (gameObject.transform.name == "tool2")
        {
            iTween.Stop(GameObject.Find("tool2"));
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(true);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(true);
            Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
        }
        if (gameObject.transform.name == "tool3")
        {
            iTween.Stop(GameObject.Find("tool3"));
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(true);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(true);
            Destroy(GameObject.Find("tool3").GetComponent<ScaleBtnEffect12>());
            // Once the tween is stopped, the scale is set back to 1 on x and y. Without this, the
            // tool would be carried at whatever scale the stopped tween left it. tool5 does the
            // same; tool1 and tool2 do not.
            GameObject.Find("tool3").transform.localScale = new Vector2(1f, 1f);

        }
        if (gameObject.transform.name == "tool5")
        {
            iTween.Stop(GameObject.Find("tool5"));
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(true);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(true);
            Destroy(GameObject.Find("tool5").GetComponent<ScaleBtnEffect12>());
            GameObject.Find("tool5").transform.localScale = new Vector2(1f, 1f);
        }

        // tool7, tool8 and tool9 only have their tween stopped and ScaleBtnEffect12 removed here.
        // OnMouseUp gives them no new component; in level 21 it stops and removes again for tool8
        // and tool9.
        if (gameObject.transform.name == "tool7")
        {
            iTween.Stop(GameObject.Find("tool7"));
            Destroy(GameObject.Find("tool7").GetComponent<ScaleBtnEffect12>());
        }
        if (gameObject.transform.name == "tool8")
        {

            iTween.Stop(GameObject.Find("tool8"));
            Destroy(GameObject.Find("tool8").GetComponent<ScaleBtnEffect12>());
        }
        if (gameObject.transform.name == "tool9")
        {
            iTween.Stop(GameObject.Find("tool9"));
            Destroy(GameObject.Find("tool9").GetComponent<ScaleBtnEffect12>());
        }

        // Picking an ingredient in level 3 does several things. It raises the item to sorting
        // order 44, shows the Hand hint at alpha 1, plays PickingSound, and starts turning cover
        // to z 74.7 over 1 s after a 0.3 s delay. The matching turn back to z 0 sits in OnMouseUp
        // under level 31.
        if (Application.loadedLevel == 3)
        {
            if (gameObject.transform.name == "item2")
            {
                iTween.Stop(GameObject.Find("item2"));
                Destroy(GameObject.Find("item2").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("item2").GetComponent<tk2dSprite>().SortingOrder = 44;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("PickingSound").GetComponent<AudioSource>().Play();
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 74.7f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.3f));
            }
            if (gameObject.transform.name == "item1")
            {
                iTween.Stop(GameObject.Find("item1"));
                Destroy(GameObject.Find("item1").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("item1").GetComponent<tk2dSprite>().SortingOrder = 44;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("PickingSound").GetComponent<AudioSource>().Play();
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 74.7f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.3f));
            }
            // Unlike item1 and item2, item3 keeps its tween and ScaleBtnEffect12. It also puts
            // powder at order 46, two above the held item's 44, so the powder draws in front of
            // it.
            if (gameObject.transform.name == "item3")
            {
                GameObject.Find("item3").GetComponent<tk2dSprite>().SortingOrder = 44;
                GameObject.Find("powder").GetComponent<tk2dSprite>().SortingOrder = 46;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("PickingSound").GetComponent<AudioSource>().Play();
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 74.7f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.3f));
            }
            // The spoon uses the Hand1 hint instead of Hand. It stops its tween only after the
            // cover rotation has been queued, which doesn't matter because the rotation targets
            // cover, not the spoon.
            if (gameObject.transform.name == "spoon")
            {
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 74.7f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.3f));
                GameObject.Find("spoon").GetComponent<tk2dSprite>().SortingOrder = 44;
                GameObject.Find("powder").GetComponent<tk2dSprite>().SortingOrder = 46;
                iTween.Stop(GameObject.Find("spoon"));
                Destroy(GameObject.Find("spoon").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("Hand1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("PickingSound").GetComponent<AudioSource>().Play();
                
            }
        }
        // Each level-4 tool hides its arrow by setting alpha to 0 and reveals the next hint at
        // alpha 1. Every such write replaces the whole colour, so the RGB is forced to white and
        // only alpha carries meaning.
        if (Application.loadedLevel == 4)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                // tray1 moves to local (-1.61, -1.372696) over 1 s, starting after 0.1 s, with a
                // bounce ease. pickingsound, in lowercase, is a different object from the
                // PickingSound used in level 3, since Find matches names exactly.
                iTween.MoveTo(GameObject.Find("tray1"), iTween.Hash("x", -1.61f, "y", -1.372696f, "islocal", true, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce));
                GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
            }
            // level-4 tool2, tool3 and tool4 also match the general tool2, tool3 and tool5-style
            // blocks above. For tool2 and tool3 this means scene2 must be present in this level as
            // well.
            if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // Every level-5 item shows the same shared arrow. The drop branches in OnMouseDrag hide it
        // again once an item lands, and OnMouseUp hides it under level 51.
        if (Application.loadedLevel == 5)
        {
            if (gameObject.transform.name == "item6")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "item2")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "item4")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "item5")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // Level 6 follows the level-4 pattern: hide the tool's arrow and show indication or the
        // next hint. Only tool1 plays pickingsound.
        if (Application.loadedLevel == 6)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
            }
            if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // In level 13 the blendor swaps the hints: Arrow2 goes to alpha 0 and Arrow1 to alpha 1.
        if (Application.loadedLevel == 13)
        {
            if (gameObject.transform.name == "blendor")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }
        // Level 14 gives the spoon the same Arrow2-off, Arrow1-on swap as the level-13 blendor.
        // This spoon is separate from the level-3 spoon branch, because each is gated by its own
        // level.
        if (Application.loadedLevel == 14)
        {
            if (gameObject.transform.name == "spoon")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

            }
        }
        // Six tags share one response: show Arrow6, play pickingsound and set this sprite's own
        // sorting order. strawberybox, butter, oil and egg get 11; box and strawbery get 13, so
        // those two draw above the first four when they overlap. These branches use gameObject
        // directly, so several objects with the same tag each act on themselves.
        if (gameObject.transform.tag == "strawberybox")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "butter")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "oil")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "egg")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "box")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.tag == "strawbery")
        {
            GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
            GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
        }

        // The null check matters because the event is null until something subscribes. Invoking it
        // with no handlers would throw.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }

    /// <summary>
    /// Unity calls this every frame while the button stays down after a press on this collider,
    /// even once the pointer has left it. The placement tests below compare currentPosition, the
    /// object's new position including the grab offset, not the raw pointer point.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 currentScreenPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Continuing the press example, an offset of (0.5, 0.5) with the pointer now at world (3,
        // 0.5) gives a currentPosition of (3.5, 1).
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPosition) + offset;

        // Level 8 drags in x and y only, and the Vector2 conversion sets z to 0 every frame.
        if (Application.loadedLevel == 8)
        {
            gameObject.transform.position = new Vector2(currentPosition.x, currentPosition.y);
        }
        else if (gameObject.transform.name == "tractor2")
        {
            // tractor2 slides horizontally: x follows the pointer while y stays fixed at 0.43, so
            // vertical pointer motion is ignored.
            GameObject.Find("tractor2").transform.position = new Vector2(currentPosition.x, 0.43f);
        }
        else
        {
            // The full Vector3 is assigned. z equals the pointer's world z plus offset.z, which
            // stays at the object's press-time z as long as the camera doesn't move.
            gameObject.transform.position = currentPosition;
        }


        // The four nested comparisons test that currentPosition lies strictly inside Rect1's
        // world-space renderer bounds. With bounds from (-1, -1) to (1, 1), a point at (0.5, 0.2)
        // passes, while (1, 0) fails because x < 1 is false. This test isn't gated by level, so
        // Rect1 must exist wherever item1 is dragged.
        if (gameObject.transform.name == "item1")
        {
            if (currentPosition.x > (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.y))
                        {
                            // Destroy is deferred to the end of the frame. The lines after it, the
                            // later blocks of this method and ActionMoveEvent still run this
                            // frame, and since the object is gone afterwards, no OnMouseUp follows
                            // for it.
                            Destroy(gameObject);
                            GameObject.Find("Rect1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                            GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                            // Each item that lands in its own Rect calls scene1's INJECT once.
                            // This requires an active scene1 object with that component.
                            GameObject.Find("scene1").GetComponent<scene1>().INJECT();
                        }

                    }
                }
            }
        }
        // Same landing as item1, with item2 paired to Rect2. In level 3 this generic test runs
        // before the level-3 item2 test further down, which uses Rect instead.
        if (gameObject.transform.name == "item2")
        {
            if (currentPosition.x > (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.max.y))
                        {
                            Destroy(gameObject);
                            GameObject.Find("Rect2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                            GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("scene1").GetComponent<scene1>().INJECT();
                        }

                    }
                }
            }
        }
        // item4 lands in Rect4 the same way. There is no generic placement for item3 in this
        // method.
        if (gameObject.transform.name == "item4")
        {
            if (currentPosition.x > (GameObject.Find("Rect4").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect4").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect4").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect4").GetComponent<Renderer>().bounds.max.y))
                        {
                            Destroy(gameObject);
                            GameObject.Find("Rect4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                            GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("scene1").GetComponent<scene1>().INJECT();
                        }

                    }
                }
            }
        }

        // item5 lands in Rect5 the same way, lighting Rect5 and calling INJECT.
        if (gameObject.transform.name == "item5")
        {
            if (currentPosition.x > (GameObject.Find("Rect5").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect5").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect5").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect5").GetComponent<Renderer>().bounds.max.y))
                        {
                            Destroy(gameObject);
                            GameObject.Find("Rect5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                            GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("scene1").GetComponent<scene1>().INJECT();
                        }

                    }
                }
            }
        }
        // item6 lands in Rect6 the same way.
        if (gameObject.transform.name == "item6")
        {
            if (currentPosition.x > (GameObject.Find("Rect6").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect6").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect6").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect6").GetComponent<Renderer>().bounds.max.y))
                        {
                            Destroy(gameObject);
                            GameObject.Find("Rect6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("starsound").GetComponent<AudioSource>().Play();
                            GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("scene1").GetComponent<scene1>().INJECT();
                        }

                    }
                }
            }
        }
        // Once tool1 is inside Rect, its DDrag is destroyed at the end of this frame. This branch
        // therefore runs once, and OnMouseUp never snaps the tool back to setPosOnUP, so it keeps
        // the fixed pose set below.
        if (gameObject.transform.name == "tool1")
        {
            if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                        {

                            // GameObject.Find("tool1") resolves to this object when the name is
                            // unique. The component destroyed is then the one running this
                            // callback.
                            Destroy(GameObject.Find("tool1").GetComponent<DDrag>());

                            // Level 7 places tool1 at local (0.4120723, 0.6543076); other levels
                            // place it at local (-0.1559525, -1.435212). Both rotate it to local z
                            // 146.49 over 0.7 s with a linear ease, and both deactivate the
                            // scene's a1.
                            if (Application.loadedLevel == 7)
                            {
                                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
                                GameObject.Find("tool1").transform.localPosition = new Vector2(0.4120723f, 0.6543076f);
                                iTween.RotateTo(GameObject.Find("tool1"), iTween.Hash("z", 146.49f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

                            }

                            else
                            {
                                GameObject.Find("tool1").transform.localPosition = new Vector2(-0.1559525f, -1.435212f);
                                iTween.RotateTo(GameObject.Find("tool1"), iTween.Hash("z", 146.49f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
                            }

                            // The scene's bowl method runs after the tool has been posed. tool1
                            // calls bowlrotate, while tool2, tool3 and tool5 call bowlrotate1,
                            // bowlrotate2 and bowlrotate4 in the same way.
                            if (Application.loadedLevel == 7)
                                GameObject.Find("scene7").GetComponent<scene7>().bowlrotate();

                            else
                                GameObject.Find("scene2").GetComponent<scene2>().bowlrotate();


                        }

                    }
                }
            }

        }
        // tool2 uses the same Rect target as tool1.
        if (gameObject.transform.name == "tool2")
        {
            if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                        {
                            Destroy(GameObject.Find("tool2").GetComponent<DDrag>());

                            if (Application.loadedLevel == 7)
                            {
                                // Both scenes put tool2 at the same local point (0.8, 0.6543076).
                                // They differ only in the final local z rotation: 84 in level 7
                                // and 150 elsewhere.
                                GameObject.Find("tool2").transform.localPosition = new Vector2(0.8f, 0.6543076f);
                                iTween.RotateTo(GameObject.Find("tool2"), iTween.Hash("z", 84f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
                            }
                            else
                            {
                                GameObject.Find("tool2").transform.localPosition = new Vector2(0.8f, 0.6543076f);
                                iTween.RotateTo(GameObject.Find("tool2"), iTween.Hash("z", 150f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
                            }

                            if (Application.loadedLevel == 7)
                                GameObject.Find("scene7").GetComponent<scene7>().bowlrotate1();

                            else
                                GameObject.Find("scene2").GetComponent<scene2>().bowlrotate1();
                        }

                    }
                }
            }
        }
        // In level 4 tool3 scrubs the spots instead, and in level 7 it scrubs bg1 and stop12 while
        // check16 or check17 is set, so it keeps its DDrag until they are done.
        if (gameObject.transform.name == "tool3" && Application.loadedLevel != 4 && !GameManager.Instance.check16 && !GameManager.Instance.check17)
        {
            if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                        {
                            // Here tool3 is placed rather than used to scrub, because the
                            // condition above excludes level 4 and both scrub flags. It
                            // deactivates a1 and then gets the shared local pose.
                            Destroy(GameObject.Find("tool3").GetComponent<DDrag>());

                            if (Application.loadedLevel == 7)
                                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
                            else
                                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
                            // tool3 sits at local (0.3820723, -0.1543076) and turns to z 84. tool5
                            // below mirrors it at (-0.3820723, -0.1543076) and z -84.
                            GameObject.Find("tool3").transform.localPosition = new Vector2(0.3820723f, -0.1543076f);
                            iTween.RotateTo(GameObject.Find("tool3"), iTween.Hash("z", 84f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                            if (Application.loadedLevel == 7)
                                GameObject.Find("scene7").GetComponent<scene7>().bowlrotate2();

                            else
                                GameObject.Find("scene2").GetComponent<scene2>().bowlrotate2();
                        }

                    }
                }
            }
        }
        // tool5 follows the tool3 placement, with mirrored position and rotation, and calls
        // bowlrotate4.
        if (gameObject.transform.name == "tool5")
        {
            if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
            {
                if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                {
                    if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                    {
                        if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                        {
                            Destroy(GameObject.Find("tool5").GetComponent<DDrag>());
                            if (Application.loadedLevel == 7)
                                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
                            else
                                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
                            GameObject.Find("tool5").transform.localPosition = new Vector2(-0.3820723f, -0.1543076f);
                            iTween.RotateTo(GameObject.Find("tool5"), iTween.Hash("z", -84f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                            if (Application.loadedLevel == 7)
                                GameObject.Find("scene7").GetComponent<scene7>().bowlrotate4();

                            else
                                GameObject.Find("scene2").GetComponent<scene2>().bowlrotate4();
                        }

                    }
                }
            }
        }
        // The level-7 branches below can run in the same frame as the general tool branches above.
        // For example, tool3 with both scrub flags false is placed above and then finds no work
        // here.
        if (Application.loadedLevel == 7)

        {
            if (gameObject.transform.name == "bowl")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // The bowl loses DDrag and hides Arrow, then snaps to local
                                // (-0.1368046, -1.798416), so it keeps that spot after the drag
                                // instead of returning home.
                                Destroy(GameObject.Find("bowl").GetComponent<DDrag>());
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                                GameObject.Find("bowl").transform.localPosition = new Vector2(-0.1368046f, -1.798416f);
                                iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", -0.1368046f, "y", -1.798416f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                            }

                        }

                    }
                }

            }

            // bowl2 scrubs. Every frame it spends inside Rect fades colour1 and mud a little,
            // until colour1 is nearly clear.
            if (gameObject.transform.name == "bowl2")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // check1 lives on GameManager.Instance, so once it is set this
                                // scrub is skipped for any later DDrag on bowl2 as well.
                                if (!GameManager.Instance.check1)
                                {
                                    if (GameObject.Find("colour1").GetComponent<tk2dSprite>().color.a > .1f)
                                    {


                                        // colour1 loses 0.005 alpha per frame, so from an alpha of
                                        // 1 it takes 180 frames inside Rect to reach 0.1, about
                                        // three seconds at 60 frames per second. mud loses 0.05
                                        // per frame, ten times as fast.
                                        GameObject.Find("colour1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("colour1").GetComponent<tk2dSprite>().color.a - .005f);
                                        GameObject.Find("mud").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mud").GetComponent<tk2dSprite>().color.a - .05f);
                                        // The sound and the particles are started only when they
                                        // are not already running, so being inside Rect for
                                        // consecutive frames doesn't restart them.
                                        if (!GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                                        }
                                        // tool2particles and brushsound are the same objects the
                                        // tool21 scrub uses. Whichever scrub finishes first stops
                                        // them.
                                        if (!GameObject.Find("tool2particles").GetComponent<ParticleSystem>().isPlaying)
                                        {
                                            GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Play();
                                        }
                                    }

                                    else if (GameObject.Find("colour1").GetComponent<tk2dSprite>().color.a <= 0.1f)
                                    {
                                        // This branch is the exact complement of the one above, so
                                        // it runs on the first frame where colour1 is at or below
                                        // 0.1. The sound is stopped only if it is playing.
                                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                                        }
                                        GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Stop();

                                        // colour1 is forced fully clear rather than left at its
                                        // last faded value. mud isn't touched here, so it keeps
                                        // whatever alpha the fading reached.
                                        GameObject.Find("colour1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        // Destroying DDrag ends the drag callbacks after this
                                        // frame and skips OnMouseUp, so bowl2 stays where it was
                                        // released instead of snapping back.
                                        Destroy(GameObject.Find("bowl2").GetComponent<DDrag>());
                                        GameManager.Instance.check1 = true;
                                    }
                                }


                            }

                        }
                    }
                }

            }
            // tool21 clears colour2 and mud1 in the same way, gated by check15, and shares
            // brushsound and tool2particles with bowl2.
            if (gameObject.transform.name == "tool21")
            {
                // tool21 scrubs against the same Rect as bowl2.
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // check15 gates this scrub the way check1 gates bowl2. The rates
                                // match as well: colour2 loses 0.005 per frame and mud1 loses
                                // 0.05.
                                if (!GameManager.Instance.check15)
                                {
                                    if (GameObject.Find("colour2").GetComponent<tk2dSprite>().color.a > .1f)
                                    {


                                        GameObject.Find("colour2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("colour2").GetComponent<tk2dSprite>().color.a - .005f);

                                        GameObject.Find("mud1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("mud1").GetComponent<tk2dSprite>().color.a - .05f);
                                        if (!GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                                        }
                                        if (!GameObject.Find("tool2particles").GetComponent<ParticleSystem>().isPlaying)
                                        {
                                            GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Play();
                                        }
                                    }

                                    else if (GameObject.Find("colour2").GetComponent<tk2dSprite>().color.a <= 0.1f)
                                    {
                                        if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                                        }
                                        GameObject.Find("tool2particles").GetComponent<ParticleSystem>().Stop();
                                        GameObject.Find("colour2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        // Here the component is disabled instead of destroyed, so
                                        // it stays attached to tool21 with check15 set.
                                        GameObject.Find("tool21").GetComponent<DDrag>().enabled = false;
                                        GameManager.Instance.check15 = true;
                                    }
                                }

                            }

                        }
                    }
                }

            }

            // In level 7, tool3 runs two independent scrub passes against Rect in one frame. One
            // is driven by check16 and one by check17, and both may run if both flags are set.
            if (gameObject.transform.name == "tool3")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // While check16 is set, bg1 loses 0.005 alpha per frame inside
                                // Rect. As with bowl2, that is 180 frames from alpha 1 down to
                                // 0.1, with brushsound1 started if it is idle.
                                if (GameManager.Instance.check16)
                                {
                                    if (GameObject.Find("bg1").GetComponent<tk2dSprite>().color.a > .1f)
                                    {


                                        GameObject.Find("bg1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("bg1").GetComponent<tk2dSprite>().color.a - .005f);

                                        if (!GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Play();
                                        }
                                    }

                                    else if (GameObject.Find("bg1").GetComponent<tk2dSprite>().color.a <= 0.1f)
                                    {
                                        if (GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Stop();
                                        }
                                        GameObject.Find("bg1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        // Finishing bg1 destroys tool3's DDrag, so tool3 stays
                                        // where it is and no release snap-back follows.
                                        Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                                        // check16 is cleared rather than set. This ends the bg1
                                        // pass and, with check17 also false, opens the general
                                        // tool3 placement block for any later DDrag on tool3.
                                        GameManager.Instance.check16 = false;
                                    }


                                }


                            }

                        }
                    }
                }

                // This second pass repeats the same bounds test, now for the check17 scrub.
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // While check17 is set, stop12 fades at 0.005 per frame. On
                                // completion DDrag is destroyed but check17 is left set.
                                if (GameManager.Instance.check17)
                                {
                                    if (GameObject.Find("stop12").GetComponent<tk2dSprite>().color.a > .1f)
                                    {


                                        GameObject.Find("stop12").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("stop12").GetComponent<tk2dSprite>().color.a - .005f);

                                        if (!GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Play();
                                        }
                                    }

                                    else if (GameObject.Find("stop12").GetComponent<tk2dSprite>().color.a <= 0.1f)
                                    {
                                        if (GameObject.Find("brushsound1").GetComponent<AudioSource>().isPlaying)
                                        {
                                            GameObject.Find("brushsound1").GetComponent<AudioSource>().Stop();
                                        }
                                        GameObject.Find("stop12").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                        Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
                                    }


                                }


                            }

                        }
                    }
                }
            }
            // tool8 trims hair. Its sprite animation is started on every drag frame, whether or
            // not the tool is over a target.
            if (gameObject.transform.name == "tool8")
            {
                GameObject.Find("tool8").GetComponent<tk2dSpriteAnimator>().Play();
                if (currentPosition.x > (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.y))
                            {
                                // Over Rect1, h2 loses 0.05 alpha per frame, so from 1 it reaches
                                // 0.1 after 18 frames. twisorsound and hairparticles are started
                                // if idle.
                                if (GameObject.Find("h2").GetComponent<tk2dSprite>().color.a > .1f)
                                {
                                    GameObject.Find("h2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("h2").GetComponent<tk2dSprite>().color.a - .05f);

                                    if (!GameObject.Find("twisorsound").GetComponent<AudioSource>().isPlaying)
                                    {
                                        GameObject.Find("twisorsound").GetComponent<AudioSource>().Play();
                                    }
                                    if (!GameObject.Find("hairparticles").GetComponent<ParticleSystem>().isPlaying)
                                    {
                                        GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Play();

                                    }
                                }

                                else if (GameObject.Find("h2").GetComponent<tk2dSprite>().color.a <= 0.1f)
                                {
                                    if (GameObject.Find("twisorsound").GetComponent<AudioSource>().isPlaying)
                                    {
                                        GameObject.Find("twisorsound").GetComponent<AudioSource>().Stop();
                                    }
                                    // h2 is forced fully clear. tool8 keeps its DDrag, so it can
                                    // still be dragged and snaps back on release.
                                    GameObject.Find("h2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                    // Setting check13 at the end of the h2 trim stops the hair
                                    // particles only if check14 is already true from h1.
                                    GameManager.Instance.check13 = true;
                                    if (GameManager.Instance.check14 && GameManager.Instance.check13)
                                    {
                                        GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Stop();
                                    }

                                }
                            }

                        }
                    }
                }

                // Rect2 drives the h1 trim with the same rates. Rect1 and Rect2 are tested
                // independently, so a position inside both trims both in one frame.
                if (currentPosition.x > (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect2").GetComponent<Renderer>().bounds.max.y))
                            {
                                if (GameObject.Find("h1").GetComponent<tk2dSprite>().color.a > .1f)
                                {
                                    GameObject.Find("h1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("h1").GetComponent<tk2dSprite>().color.a - .05f);

                                    if (!GameObject.Find("twisorsound").GetComponent<AudioSource>().isPlaying)
                                    {
                                        GameObject.Find("twisorsound").GetComponent<AudioSource>().Play();
                                    }
                                    if (!GameObject.Find("hairparticles").GetComponent<ParticleSystem>().isPlaying)
                                    {
                                        GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Play();

                                    }
                                }

                                else if (GameObject.Find("h1").GetComponent<tk2dSprite>().color.a <= 0.1f)
                                {
                                    if (GameObject.Find("twisorsound").GetComponent<AudioSource>().isPlaying)
                                    {
                                        GameObject.Find("twisorsound").GetComponent<AudioSource>().Stop();
                                    }
                                    // h1 is forced fully clear, and check14 records this trim as
                                    // done.
                                    GameObject.Find("h1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                    // As at the end of the h2 trim, the hair particles stop once
                                    // both trims are done, whichever came first.
                                    GameManager.Instance.check14 = true;
                                    if (GameManager.Instance.check14 && GameManager.Instance.check13)
                                    {
                                        GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Stop();
                                    }

                                }
                            }

                        }
                    }
                }
            }




        }
        // Level-3 drops. These run after the generic item1 and item2 tests above, and they use
        // Rect for item1 and item2 and Rect1 for the spoon.
        if (Application.loadedLevel == 3)

        {
            if (gameObject.transform.name == "item2")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // Removing DDrag here keeps item2 from snapping back on release,
                                // so it stays in the pose set below.
                                Destroy(GameObject.Find("item2").GetComponent<DDrag>());
                                // Cap_count1 picks the sprite: 1 for "strawbery use in jug", 2 for
                                // "mango use in jug", 3 for "cherry in jug". Any other value keeps
                                // the current sprite.
                                if (GameManager.Instance.Cap_count1 == 1)
                                    GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("strawbery use in jug"));
                                if (GameManager.Instance.Cap_count1 == 2)
                                    GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mango use in jug"));
                                if (GameManager.Instance.Cap_count1 == 3)
                                    GameObject.Find("item2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("item2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cherry in jug"));
                                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                // item2 first jumps to local (-3.386801, 1.9) at order 33. The
                                // tween below then moves it to y -0.638264 over 1 s after 0.3 s.
                                // That hash has no "islocal", unlike the tweens that set it
                                // elsewhere in this class.
                                GameObject.Find("item2").transform.localPosition = new Vector2(-3.386801f, 1.9f);
                                GameObject.Find("item2").GetComponent<tk2dSprite>().SortingOrder = 33;
                                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.MoveTo(GameObject.Find("item2"), iTween.Hash("y", -0.638264f, "time", 1f, "delay", 0.3f, "easetype", iTween.EaseType.linear));
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.name == "item1")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {

                                Destroy(GameObject.Find("item1").GetComponent<DDrag>());
                                // item1 tweens to x -1.883548 and y 1.782089 over 1 s after a 0.3
                                // s delay, and the Hand hint is hidden.
                                iTween.MoveTo(GameObject.Find("item1"), iTween.Hash("x", -1.883548f, "y", 1.782089f, "time", 1f, "delay", 0.3f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("ClickSound").GetComponent<AudioSource>().Play();
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.name == "spoon")
            {
                if (currentPosition.x > (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.y))
                            {

                                Destroy(GameObject.Find("spoon").GetComponent<DDrag>());
                                // Dropping the spoon over Rect1 swaps its sprite to "spoon 1",
                                // hides Hand1 and plays ClickSound. It gets no tween, so it stays
                                // where it was dropped.
                                GameObject.Find("spoon").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("spoon").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("spoon 1"));
                                GameObject.Find("Hand1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("ClickSound").GetComponent<AudioSource>().Play();
                            }

                        }
                    }
                }
            }
        }
        // Level-4 drops and the tool3 scrub.
        if (Application.loadedLevel == 4)

        {
            if (gameObject.transform.name == "tool2")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // tool2 snaps to local (0.3667621, -2.007728), and both Arrow8 and
                                // paste are hidden.
                                Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
                                GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("tool2").transform.localPosition = new Vector2(0.3667621f, -2.007728f);
                                GameObject.Find("paste").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            }

                        }
                    }
                }
            }

            if (gameObject.transform.name == "tool3")
            {
                if (currentPosition.x > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y))
                            {
                                // tool3 clears four spots at different rates while inside Rect,
                                // each only while its alpha is above 0.1. spot1 and spot3 lose
                                // 0.001 per frame, spot2 loses 0.009 and spot loses 0.005.
                                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                if (GameObject.Find("spot1").GetComponent<tk2dSprite>().color.a > .1f)
                                {
                                    GameObject.Find("spot1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot1").GetComponent<tk2dSprite>().color.a - .001f);

                                }
                                if (GameObject.Find("spot3").GetComponent<tk2dSprite>().color.a > .1f)
                                {

                                    GameObject.Find("spot3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot3").GetComponent<tk2dSprite>().color.a - .001f);

                                }
                                if (GameObject.Find("spot2").GetComponent<tk2dSprite>().color.a > .1f)
                                {

                                    GameObject.Find("spot2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot2").GetComponent<tk2dSprite>().color.a - .009f);

                                }
                                if (GameObject.Find("spot").GetComponent<tk2dSprite>().color.a > .1f)
                                {


                                    // brushsound is tied to spot alone. After spot stops fading,
                                    // the sound is no longer started, and it is only stopped when
                                    // the job completes.
                                    GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot").GetComponent<tk2dSprite>().color.a - .005f);

                                    if (!GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying)
                                    {
                                        GameObject.Find("brushsound").GetComponent<AudioSource>().Play();
                                    }
                                }

                                else if (GameObject.Find("spot").GetComponent<tk2dSprite>().color.a <= 0.2f)
                                {
                                    // This is reached only once spot is at or below 0.1, because
                                    // the branch above handles everything higher. Completion also
                                    // needs spot1, spot2 and spot3 at or below 0.2. From alpha 1,
                                    // spot1 and spot3 need 800 frames inside Rect to get there,
                                    // spot2 about 89, and spot 180.
                                    if (GameObject.Find("spot1").GetComponent<tk2dSprite>().color.a <= 0.2f)
                                    {
                                        if (GameObject.Find("spot2").GetComponent<tk2dSprite>().color.a <= 0.2f)
                                        {
                                            if (GameObject.Find("spot3").GetComponent<tk2dSprite>().color.a <= 0.2f)
                                            {

                                                if (GameObject.Find("brushsound").GetComponent<AudioSource>().isPlaying)
                                                {
                                                    GameObject.Find("brushsound").GetComponent<AudioSource>().Stop();
                                                }
                                                GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                GameObject.Find("spot1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                GameObject.Find("spot2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                GameObject.Find("spot3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                                // All four spots are zeroed together and tool3 loses
                                                // DDrag, so it stays put and no release follows.
                                                Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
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
        // Level-5 drops into the BG or BG1 area.
        if (Application.loadedLevel == 5)
        {
            if (gameObject.transform.name == "item6")
            {
                // These two calls repeat on every drag frame for every level-5 item. After the
                // first frame GetComponent finds no ScaleBtnEffect12, so only the first removal
                // has anything to remove.
                iTween.Stop(GameObject.Find("item6"));
                Destroy(GameObject.Find("item6").GetComponent<ScaleBtnEffect12>());
                if (currentPosition.x > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y))
                            {
                                // Landing inside BG removes DDrag, hides the shared arrow and
                                // snaps the item to a fixed local spot. item6 and item2 share the
                                // target (1.229227, -0.766768).
                                Destroy(GameObject.Find("item6").GetComponent<DDrag>());
                                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("item6").transform.localPosition = new Vector2(1.229227f, -0.766768f);
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.name == "item2")
            {
                iTween.Stop(GameObject.Find("item2"));
                Destroy(GameObject.Find("item2").GetComponent<ScaleBtnEffect12>());

                if (currentPosition.x > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y))
                            {
                                Destroy(GameObject.Find("item2").GetComponent<DDrag>());
                                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("item2").transform.localPosition = new Vector2(1.229227f, -0.766768f);

                            }

                        }
                    }
                }
            }
            // item4 uses BG1 instead of BG and lands at local (-1.136119, -1.232311).
            if (gameObject.transform.name == "item4")
            {
                iTween.Stop(GameObject.Find("item4"));
                Destroy(GameObject.Find("item4").GetComponent<ScaleBtnEffect12>());
                if (currentPosition.x > (GameObject.Find("BG1").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG1").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG1").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG1").GetComponent<Renderer>().bounds.max.y))
                            {
                                Destroy(GameObject.Find("item4").GetComponent<DDrag>());
                                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("item4").transform.localPosition = new Vector2(-1.136119f, -1.232311f);
                            }

                        }
                    }
                }
            }
            // item5 lands inside BG at local (0.5983245, -1.376348).
            if (gameObject.transform.name == "item5")
            {
                iTween.Stop(GameObject.Find("item5"));
                Destroy(GameObject.Find("item5").GetComponent<ScaleBtnEffect12>());
                if (currentPosition.x > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y))
                            {
                                Destroy(GameObject.Find("item5").GetComponent<DDrag>());
                                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                GameObject.Find("item5").transform.localPosition = new Vector2(0.5983245f, -1.376348f);
                            }

                        }
                    }
                }
            }

        }
        // Level-6 tools and the needle land in BG, then tween to a fixed point. These tweens give
        // no "islocal", unlike the level-7 ones.
        if (Application.loadedLevel == 6)
        {
            if (gameObject.transform.name == "tool1")
            {
                if (currentPosition.x > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y))
                            {
                                Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
                                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                // tool1 heads to (0.506614, 1.485463) and tool2 to (0.606614,
                                // 1.485463), 0.1 apart on x, both over 0.7 s with a linear ease.
                                iTween.MoveTo(GameObject.Find("tool1"), iTween.Hash("x", 0.506614f, "y", 1.485463f, "time", 0.7, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.name == "tool2")
            {
                if (currentPosition.x > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y))
                            {
                                Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
                                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                                iTween.MoveTo(GameObject.Find("tool2"), iTween.Hash("x", 0.606614f, "y", 1.485463f, "time", 0.7f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.name == "needle")
            {
                if (currentPosition.x > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x))
                {
                    if (currentPosition.x < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x))
                    {
                        if (currentPosition.y > (GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y))
                        {
                            if (currentPosition.y < (GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y))
                            {
                                Destroy(GameObject.Find("needle").GetComponent<DDrag>());
                                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                                // The needle tweens to (1.38459, -1.08618) over 1 s. It also hides
                                // the shared indication.
                                iTween.MoveTo(GameObject.Find("needle"), iTween.Hash("x", 1.38459f, "y", -1.08618f, "time", 1f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
                            }

                        }
                    }
                }
            }



        }
        // This fires once per drag frame after all placement work, including on the frame a drop
        // destroyed this component or the whole object.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
    /// <summary>
    /// Unity calls this when the button is released after a press on this collider, wherever the
    /// pointer is by then. Objects whose DDrag was destroyed by a drop don't receive it.
    /// </summary>
    void OnMouseUp()
    {
        // currentPosition is computed exactly as in OnMouseDrag. It is only used by the level-8
        // branch below.
        Vector3 currentScreenPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPosition) + offset;
        // The object returns to where OnMouseDown found it, which undoes the drag in every level
        // except 8.
        gameObject.transform.position = setPosOnUP;
        // In level 8 the snap-back is overridden at once, leaving the object at the release point
        // with z set to 0.
        if (Application.loadedLevel == 8)
        {
            gameObject.transform.position = new Vector2(currentPosition.x, currentPosition.y);
        }
        // tool1, tool2, tool3 and tool5 deactivate the scene's a1 again and get a new
        // ScaleBtnEffect12. This only happens after a release outside Rect, since a drop inside
        // Rect destroyed DDrag first. Like the press branch, it needs scene2 in every level other
        // than 7.
        if (gameObject.transform.name == "tool1")
        {
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
            GameObject.Find("tool1").AddComponent<ScaleBtnEffect12>();
        }
        if (gameObject.transform.name == "tool2")
        {
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
            GameObject.Find("tool2").AddComponent<ScaleBtnEffect12>();
        }
        if (gameObject.transform.name == "tool3")
        {
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
            GameObject.Find("tool3").AddComponent<ScaleBtnEffect12>();
        }
        if (gameObject.transform.name == "tool5")
        {
            if (Application.loadedLevel == 7)
                GameObject.Find("scene7").GetComponent<scene7>().a1.SetActive(false);
            else
                GameObject.Find("scene2").GetComponent<scene2>().a1.SetActive(false);
            GameObject.Find("tool5").AddComponent<ScaleBtnEffect12>();
        }
        // Level-21 release handling.
        if (Application.loadedLevel == 21)
        {
            if (gameObject.transform.name == "bowl")
            {
            }
            if (gameObject.transform.name == "tool3")
            {
                // tool3 switches to the "tissue-paper" sprite on every release in this level.
                GameObject.Find("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("tissue-paper"));
            }
            if (gameObject.transform.name == "tool6")
            {
            }
            if (gameObject.transform.name == "tool7")
            {
            }
            // tool8 stops its tween, loses ScaleBtnEffect12 and stops the sprite animation that
            // the drag started on each frame.
            if (gameObject.transform.name == "tool8")
            {
                iTween.Stop(GameObject.Find("tool8"));
                Destroy(GameObject.Find("tool8").GetComponent<ScaleBtnEffect12>());
                GameObject.Find("tool8").GetComponent<tk2dSpriteAnimator>().Stop();
            }
            if (gameObject.transform.name == "tool9")
            {
                iTween.Stop(GameObject.Find("tool9"));
                Destroy(GameObject.Find("tool9").GetComponent<ScaleBtnEffect12>());
            }
        }
        // Level-31 release handling for the ingredients.
        if (Application.loadedLevel == 31)
        {
            if (gameObject.transform.name == "item2")
            {

                GameObject.Find("item2").GetComponent<tk2dSprite>().SortingOrder = 66;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                // cover turns back to z 0 over 1 s after 0.1 s, reversing the level-3 press
                // rotation to 74.7. The item drops to order 66 and Hand is hidden.
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            }
            if (gameObject.transform.name == "item1")
            {
                GameObject.Find("item1").GetComponent<tk2dSprite>().SortingOrder = 66;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            }
            if (gameObject.transform.name == "item3")
            {
                GameObject.Find("item3").GetComponent<tk2dSprite>().SortingOrder = 66;
                GameObject.Find("powder").GetComponent<tk2dSprite>().SortingOrder = 67;
                GameObject.Find("Hand").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            }
            // The spoon returns to orders 44 and 46, hides Hand1 and plays PickingSound again.
            if (gameObject.transform.name == "spoon")
            {
                GameObject.Find("spoon").GetComponent<tk2dSprite>().SortingOrder = 44;
                GameObject.Find("powder").GetComponent<tk2dSprite>().SortingOrder = 46;
                GameObject.Find("Hand1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("PickingSound").GetComponent<AudioSource>().Play();
            }
        }
        // Under level 41 the hint alphas are set opposite to the level-4 press values: each arrow
        // goes back to 1 and its hint to 0.
        if (Application.loadedLevel == 41)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
        }
        // Under level 51 the shared arrow is hidden for the four level-5 items.
        if (Application.loadedLevel == 51)
        {
            if (gameObject.transform.name == "item6")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "item2")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "item4")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "item5")
            {
                GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
        }
        // Under level 61, tool1 and tool2 restore their arrow and hide indication.
        if (Application.loadedLevel == 61)
        {
            if (gameObject.transform.name == "tool1")
            {
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            if (gameObject.transform.name == "tool2")
            {
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            }
            // tool3 and tool4 hide Arrow2 and Arrow3 and show cicrlce and lastarrrow.
            if (gameObject.transform.name == "tool3")
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            if (gameObject.transform.name == "tool4")
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
        }

        // This fires after the snap-back and all the level branches, so subscribers see the object
        // already at its released position.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
