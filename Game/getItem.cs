/*
 * A pickup the player collects by tapping or clicking it. Start picks the item type from the
 * stage, and a "random" type is steered by the gift controller's last weapon and repeat count.
 * waitForTouch arms the item after half a second and starts a scale pulse that Update and scale
 * keep looping. Collecting sets got so the mine, banner or gun reward is sent only once, then the
 * item shrinks and is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class getItem : MonoBehaviour
{
    private GameObject player;
    private GameObject ui;
    private bool got;
    private bool scale_start;
    private bool can_touch;
    public RaycastHit hit;
    public Texture[] items;
    public ItemType currentItemType;
    private GameObject gamePlay;
    private GameObject giftController;
    
    /// <summary>
    /// Maps the stage's gift type to an item type and texture: "mine", "flag" and "gun" use items
    /// 0, 1 and 2. Any other string leaves both the type and the texture unchanged.
    /// </summary>
    public virtual void getGiftType()
    {
        Stage st = (Stage)gamePlay.GetComponent("Stage");
        string giftType = st.checkGiftType();
        if (giftType == "mine")
        {
            currentItemType = ItemType.Landmine;
            renderer.material.mainTexture = items[0];
        }
        else if (giftType == "flag")
        {
            currentItemType = ItemType.Banner;
            renderer.material.mainTexture = items[1];
        }
        else if (giftType == "gun")
        {
            currentItemType = ItemType.Gun;
            renderer.material.mainTexture = items[2];
        }
        else if (giftType == "random")
        {
            // Only waitForTouch assigns giftController, so a random gift is chosen only if that
            // call came before Start. Otherwise the method returns and the item keeps its current
            // type and texture.
            if (!giftController) return;
            giftControl gc = (giftControl)giftController.GetComponent("giftControl");
            string lastWp = gc.getLastWp();
            int rptNum = gc.getRepeatNum();
            // The generator is reseeded from its own output, and Range(0, 3) then yields 0, 1 or 2
            // for mine, flag or gun.
            UnityEngine.Random.seed = UnityEngine.Random.Range(1, 100);
            int randomType = UnityEngine.Random.Range(0, 3);
            if (randomType == 0)
            {
                // Anti-repeat rule: if the last weapon was a mine and the repeat count is already
                // at least 1, a mine roll is redrawn until it is a flag or gun, and the count is
                // reset to zero. Example: last "mine" with count 0 keeps the mine and raises the
                // count to 1, so the next mine roll gets replaced.
                if (lastWp == "mine" && rptNum >= 1)
                {
                    while (randomType == 0)
                        randomType = UnityEngine.Random.Range(0, 3);
                    giftController.SendMessage("setZeroRepeatNum");
                }
                else if (lastWp == "mine")
                {
                    giftController.SendMessage("setLastWp", "mine");
                    giftController.SendMessage("addRepeatNum");
                }
                else giftController.SendMessage("setLastWp", "mine");
                setGiftType(randomType);
            }
            else if (randomType == 1)
            {
                // The same anti-repeat rule applies to the flag.
                if (lastWp == "flag" && rptNum >= 1)
                {
                    while (randomType == 1)
                        randomType = UnityEngine.Random.Range(0, 3);
                    giftController.SendMessage("setZeroRepeatNum");
                }
                else if (lastWp == "flag")
                {
                    giftController.SendMessage("setLastWp", "flag");
                    giftController.SendMessage("addRepeatNum");
                }
                else giftController.SendMessage("setLastWp", "flag");
                setGiftType(randomType);
            }
            else if (randomType == 2)
            {
                // The same anti-repeat rule applies to the gun.
                if (lastWp == "gun" && rptNum >= 1)
                {
                    while (randomType == 2)
                        randomType = UnityEngine.Random.Range(0, 3);
                    giftController.SendMessage("setZeroRepeatNum");
                }
                else if (lastWp == "gun")
                {
                    giftController.SendMessage("setLastWp", "gun");
                    giftController.SendMessage("addRepeatNum");
                }
                else giftController.SendMessage("setLastWp", "gun");
                // setGiftType sends setLastWp again, so the controller records the type actually
                // given, including a redrawn one.
                setGiftType(randomType);
            }
        }
    }
    
    /// <summary>
    /// Applies a rolled index and records it as the controller's last weapon. giftController must
    /// be set first, and indexes outside 0 to 2 change nothing.
    /// </summary>
    public virtual void setGiftType(int Num)
    {
        if (Num == 0)
        {
            giftController.SendMessage("setLastWp", "mine");
            currentItemType = ItemType.Landmine;
            renderer.material.mainTexture = items[0];
        }
        else if (Num == 1)
        {
            giftController.SendMessage("setLastWp", "flag");
            currentItemType = ItemType.Banner;
            renderer.material.mainTexture = items[1];
        }
        else if (Num == 2)
        {
            giftController.SendMessage("setLastWp", "gun");
            currentItemType = ItemType.Gun;
            renderer.material.mainTexture = items[2];
        }
    }
    
    public virtual void Start()
    {
        player = GameObject.FindWithTag("Player");
        gamePlay = GameObject.FindWithTag("GamePlay");
        ui = GameObject.FindWithTag("SoundFX");
        getGiftType();
    }
    
    public virtual void Update()
    {
        // scale clears scale_start before its first wait, so only one pulse coroutine starts per
        // cycle; the next one starts when scale sets the flag again.
        if (scale_start) StartCoroutine(scale());
        if (can_touch && Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // The touch is projected onto a horizontal plane at the item's height, so the hit
                // test compares world x and z only.
                Plane objPlane = new Plane(Vector3.up, transform.position);
                Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                float rayDistance = 0;
                if (objPlane.Raycast(mRay, out rayDistance))
                {
                    Vector3 point = mRay.GetPoint(rayDistance);
                    float x;
                    float z;
                    if (transform.position.x > point.x) x = transform.position.x - point.x; else x = point.x - transform.position.x;
                    if (transform.position.z > point.z) z = transform.position.z - point.z; else z = point.z - transform.position.z;
                    // The pickup area is a 1 by 1 square centred on the item. With the item at x
                    // 2.0, a touch at x 2.4 gives a distance of 0.4 and counts, while a touch at
                    // 2.6 does not.
                    if (x <= 0.5f && z <= 0.5f && !got)
                    {
                        ui.SendMessage("play_oneshot", "pick");
                        // got blocks a second reward, whether from a later touch or from
                        // OnMouseDown during the shrink.
                        got = true;
                        scale_start = false;
                        // On level 103, a mine pickup restarts the mine target, shows a hand hint
                        // and gives 99 mines. Elsewhere a mine gives 4, a banner 5 and a gun 50.
                        if (currentItemType == ItemType.Landmine)
                            if (Stage.current_Level == 103)
                            {
                                GameObject mine = GameObject.Find("mineTarget");
                                mine.SendMessage("restart");
                                gamePlay.SendMessage("showHand01", true);
                                player.SendMessage("setMineNum", 99);
                            }
                            else
                            {
                                player.SendMessage("setMineNum", 4);
                            }
                        else if (currentItemType == ItemType.Banner)
                            player.SendMessage("setBannerNum", 5);
                        else if (currentItemType == ItemType.Gun)
                            player.SendMessage("setGunNum", 50);
                        iTween.ScaleTo(gameObject, new Vector3(0, 0, 0), 0.5f);
                        Destroy(gameObject, 0.6f);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Shrinks the item to 0.045 and grows it back to 0.05 over about one second, then sets
    /// scale_start so that Update starts the next pulse.
    /// </summary>
    public virtual IEnumerator scale()
    {
        scale_start = false;
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(0.045f, 0.045f, 0.045f), 0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(0.05f, 0.05f, 0.05f), 0.5f);
        scale_start = true;
    }
    
    public virtual void OnMouseDown()
    {
        // The same pickup as the touch path, triggered by a collider click, with a faster 0.2 s
        // shrink and removal at 0.25 s.
        if (!got && can_touch)
        {
            ui.SendMessage("play_oneshot", "pick");
            got = true;
            scale_start = false;
            if (currentItemType == ItemType.Landmine)
                if (Stage.current_Level == 103)
                {
                    GameObject mine = GameObject.Find("mineTarget");
                    mine.SendMessage("restart");
                    player.SendMessage("setMineNum", 99);
                    gamePlay.SendMessage("showHand01", true);
                }
                else
                {
                    player.SendMessage("setMineNum", 4);
                }
            else if (currentItemType == ItemType.Banner)
                player.SendMessage("setBannerNum", 5);
            else if (currentItemType == ItemType.Gun)
                player.SendMessage("setGunNum", 50);
            iTween.ScaleTo(gameObject, new Vector3(0, 0, 0), 0.2f);
            Destroy(gameObject, 0.25f);
        }
    }
    
    /// <summary>
    /// Stores the gift controller, and after 0.5 seconds makes the item collectable, grows it to
    /// 0.05 and starts the pulse loop. Until then both pickup paths ignore input.
    /// </summary>
    public virtual IEnumerator waitForTouch(GameObject tmp)
    {
        giftController = tmp;
        yield return new WaitForSeconds(0.5f);
        can_touch = true;
        iTween.ScaleTo(gameObject, new Vector3(0.05f, 0.05f, 0.05f), 0.5f);
        scale_start = true;
    }
    
    public virtual void Main()
    {
    }
}
