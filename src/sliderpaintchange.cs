/*
 * Drives a paint screen for one slot of saved colors. Buttons pick one of five parts (partnumber 0
 * to 4), and three UI sliders tint that part's shared material. The ispaint methods swap a special
 * material onto every active object tagged body1, and the isticker methods show one of nine
 * children under stickerparent. Picked colors are mirrored in the stored* fields, which savecolor
 * writes to PlayerPrefs under keys prefixed with moponumero, along with the paint and sticker
 * indexes; loadmopedcolors reads those keys back and reapplies everything. Start seeds defaults
 * through alustavarit only while the key varit is missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every GameObject.Find here searches by name at call time and returns only active objects. A
/// missing or inactive target gives null, so the chained GetComponent or transform call throws a
/// NullReferenceException.
/// </summary>
public class sliderpaintchange : MonoBehaviour {
    /// <summary>
    /// Last slider readings, kept in slider order. Once passed to new Color(color1, color3,
    /// color2), color1 is red, color2 is blue and color3 is green.
    /// </summary>
    public float color1 = 1.0f;
    public float color2 = 1.0f;
    public float color3 = 1.0f;
    /// <summary>
    /// Selected part: 0 chassismaterial, 1 vanne1material, 2 vanne2material, 3 bodymaterial, 4
    /// seatmaterial. The is* selector methods set it, and updatecolor does nothing for any other
    /// value.
    /// </summary>
    public int partnumber = 0;
    /// <summary>
    /// Prefix of every per-slot PlayerPrefs key, so slot 3 uses "3chassiscolor1" and so on. Nothing
    /// in this class assigns it, so it must hold the right slot before savecolor or loadmopedcolors
    /// runs; alustavarit seeds slots 0 to 14 only.
    /// </summary>
    public int moponumero;
    /// <summary>
    /// Values waiting for savecolor, three per part in slider order (1 red, 2 blue, 3 green). Float
    /// fields start at 0, so saving a part before updatecolor or loadmopedcolors has filled it
    /// writes 0, 0, 0.
    /// </summary>
    public float storedchassis1;
    public float storedchassis2;
    public float storedchassis3;
    public float storedrim11;
    public float storedrim12;
    public float storedrim13;
    public float storedrim21;
    public float storedrim22;
    public float storedrim23;
    public float storedbody1;
    public float storedbody2;
    public float storedbody3;
    public float storedseat1;
    public float storedseat2;
    public float storedseat3;
    /// <summary>
    /// Index 0 to 16 of the special material last put on body1 objects. Value 0 goes with the Main
    /// Camera's first child being active. Saved as "paintmopo" plus moponumero.
    /// </summary>
    public int specialpaint;
    /// <summary>
    /// Scratch array that each FindGameObjectsWithTag("body1") call replaces. It holds only the
    /// objects that were active when that search ran.
    /// </summary>
    public GameObject[] respawns;
    /// <summary>
    /// Index of the shown sticker: 0 hides all of them, and n from 1 to 9 shows child n − 1 of
    /// stickerparent. Saved as "stickermopo" plus moponumero.
    /// </summary>
    public int sticker = 1;
    /// <summary>
    /// These are tinted through .color on the asset itself, so every renderer sharing one of these
    /// materials changes color together.
    /// </summary>
    public Material bodymaterial;
    public Material chassismaterial;
    public Material vanne1material;
    public Material vanne2material;
    public Material seatmaterial;
    /// <summary>
    /// Picked by specialpaint. Each ispaintN method and the matching branch in loadmopedcolors
    /// assign specialpaintN, so adding a paint needs a field, a method, a load branch and a
    /// selectpainta button that isbody enables.
    /// </summary>
    public Material specialpaint0;
    public Material specialpaint1;
    public Material specialpaint2;
    public Material specialpaint3;
    public Material specialpaint4;
    public Material specialpaint5;
    public Material specialpaint6;
    public Material specialpaint7;
    public Material specialpaint8;
    public Material specialpaint9;
    public Material specialpaint10;
    public Material specialpaint11;
    public Material specialpaint12;
    public Material specialpaint13;
    public Material specialpaint14;
    public Material specialpaint15;
    public Material specialpaint16;
    // Use this for initialization
    void Start () {
        // Seeding runs before any load can happen, so a first run finds default colors for slots 0
        // to 14 instead of zeros.
        alustavarit();
    }

    /// <summary>
    /// Reads the three sliders, tints the selected part's material and copies the readings into
    /// that part's stored fields for savecolor. Example: sliders 0.2, 0.5 and 0.8 give new
    /// Color(0.2, 0.8, 0.5), which is red 0.2, green 0.8, blue 0.5. The part's fields 1, 2 and 3
    /// get 0.2, 0.5 and 0.8.
    /// </summary>
    public void updatecolor() {
        if (partnumber == 0) {
            // The sliders are looked up by name on every call, so Slider1c to Slider3c must be
            // active whenever a slider change triggers this.
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;
            // Channel order is (1, 3, 2): slider 3 feeds green and slider 2 feeds blue.
            // loadmopedcolors reads the keys back in the same order, so the saved color matches
            // only while both places keep this order.
            chassismaterial.color = new Color(color1, color3, color2);
            // The stored fields keep slider order, not channel order. That lets savecolor write
            // key suffix 1, 2 or 3 straight from field 1, 2 or 3.
            storedchassis1 = color1;
            storedchassis2 = color2;
            storedchassis3 = color3;
        }
        else if (partnumber == 1) {
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;
            vanne1material.color = new Color(color1, color3, color2);


            storedrim11 = color1;
            storedrim12 = color2;
            storedrim13 = color3;
        }
        else if (partnumber == 2) {
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;
            vanne2material.color = new Color(color1, color3, color2);

            storedrim21 = color1;
            storedrim22 = color2;
            storedrim23 = color3;
        }
        else if (partnumber == 3) {
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;
            // The ispaint methods replace the material on body1 renderers outright, so this tint
            // shows only on renderers that still use bodymaterial.
            bodymaterial.color = new Color(color1, color3, color2);

            storedbody1 = color1;
            storedbody2 = color2;
            storedbody3 = color3;
        }
        else if (partnumber == 4) {
            color1 = GameObject.Find("Slider1c").GetComponent<Slider>().value;
            color2 = GameObject.Find("Slider2c").GetComponent<Slider>().value;
            color3 = GameObject.Find("Slider3c").GetComponent<Slider>().value;

            seatmaterial.color = new Color(color1, color3, color2);

            storedseat1 = color1;
            storedseat2 = color2;
            storedseat3 = color3;
        }
    }
    /// <summary>
    /// Sets sticker to 0 and turns off children 0 to 8 of stickerparent, leaving no sticker
    /// visible. stickerparent must be active and have at least nine children, or Find returns null
    /// or GetChild throws.
    /// </summary>
    public void isticker0() {
        sticker = 0;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides all nine children, then shows child 0 again. The end state matches the rest of the
    /// isticker methods: sticker n shows only child n − 1.
    /// </summary>
    public void isticker1() {
        sticker = 1;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(true);
    }
    /// <summary>
    /// Sets every child's state directly, so the result does not depend on what was showing before.
    /// Example: isticker5 sets sticker to 5 and leaves only child 4 active.
    /// </summary>
    public void isticker2() {
        sticker = 2;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    /// <summary>
    /// Same pattern as the other isticker methods: sticker 3 shows child 2 and hides the other
    /// eight.
    /// </summary>
    public void isticker3() {
        sticker = 3;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    /// <summary>
    /// The sticker value written here is the one savecolor stores, and loadmopedcolors maps it back
    /// to child value − 1.
    /// </summary>
    public void isticker4() {
        sticker = 4;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    public void isticker5() {
        sticker = 5;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    public void isticker6() {
        sticker = 6;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    public void isticker7() {
        sticker = 7;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    public void isticker8() {
        sticker = 8;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(true);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(false);
    }
    public void isticker9() {
        sticker = 9;
        GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(false);
        GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(true);
    }
    /// <summary>
    /// Puts specialpaint0 on every active body1 object and turns the Main Camera's first child on.
    /// ispaint1 to ispaint16 turn that child off instead, and isbody uses specialpaint to restore
    /// the same camera state later.
    /// </summary>
    public void ispaint0() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
        specialpaint = 0;
         // Only active objects are returned, so an inactive body1 object keeps its old material
         // until a later call finds it.
         respawns = GameObject.FindGameObjectsWithTag("body1");
    foreach (GameObject elements in respawns)
        {
            // Assigning Renderer.material replaces the first material on each renderer; objects
            // with no Renderer make GetComponent return null and this line throw.
            elements.GetComponent<Renderer>().material = specialpaint0;
        }
    }
    /// <summary>
    /// Same as ispaint0 except the camera child is turned off. The index stored in specialpaint is
    /// what savecolor saves, so it must match the material assigned below.
    /// </summary>
    public void ispaint1() {

        // Any index other than 0 turns the camera child off, and isbody follows the same rule.
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 1;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint1;
        }
    }
    public void ispaint2() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 2;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint2;
        }
    }
    public void ispaint3() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 3;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint3;
        }
    }
    public void ispaint4() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 4;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint4;
        }
    }
    public void ispaint5() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 5;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint5;
        }
    }
    public void ispaint6() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 6;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint6;
        }
    }
    public void ispaint7() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 7;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
                           elements.GetComponent<Renderer>().material = specialpaint7;
        }
    }
    public void ispaint8() {

        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 8;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint8;
        }
    }

    /// <summary>
    /// Each ispaint method does its own tag search, so body1 objects activated after an earlier
    /// call are covered again.
    /// </summary>
    public void ispaint9() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 9;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint9;
        }
    }

    public void ispaint10() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 10;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint10;
        }
    }
    public void ispaint11() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 11;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint11;
        }
    }
    public void ispaint12() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 12;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint12;
        }
    }
    public void ispaint13() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 13;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint13;
        }
    }
    public void ispaint14() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 14;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint14;
        }
    }
    public void ispaint15() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 15;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint15;
        }
    }
    /// <summary>
    /// 16 is the highest index; loadmopedcolors has branches for 0 to 16 only, so a larger saved
    /// value would apply no material.
    /// </summary>
    public void ispaint16() {
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        specialpaint = 16;
        respawns = GameObject.FindGameObjectsWithTag("body1");
        foreach (GameObject elements in respawns) {
            elements.GetComponent<Renderer>().material = specialpaint16;
        }
    }
    /// <summary>
    /// Selects part 0 for updatecolor, marks its selector cyan and the other four grey, plays the
    /// button sound and disables all 16 special-paint buttons. The sliders are not reset, so the
    /// next updatecolor call applies their current positions to the chassis.
    /// </summary>
    public void ischassis() {

        partnumber = 0;
        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
        // The sound1 object must be active and carry a sound1 component; otherwise this call
        // throws before the buttons are updated.
        GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

        // Only isbody enables these buttons, so special paints can be picked only while part 3 is
        // selected.
        GameObject.Find("selectpainta").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta2").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta3").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta4").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta5").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta6").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta7").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta8").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta9").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta10").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta11").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta12").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta13").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta14").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta15").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta16").GetComponent<Button>().interactable = false;
        // The Main Camera's first child is on for every part except the body with a non-zero
        // special paint.
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Same steps as ischassis for part 1, with the vanne1 selector highlighted.
    /// </summary>
    public void isrim1() {
        partnumber = 1;

        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

        GameObject.Find("selectpainta").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta2").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta3").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta4").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta5").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta6").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta7").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta8").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta9").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta10").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta11").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta12").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta13").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta14").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta15").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta16").GetComponent<Button>().interactable = false;
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Same steps as ischassis for part 2, with the vanne2 selector highlighted.
    /// </summary>
    public void isrim2() {
        partnumber = 2;

        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

        GameObject.Find("selectpainta").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta2").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta3").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta4").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta5").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta6").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta7").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta8").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta9").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta10").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta11").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta12").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta13").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta14").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta15").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta16").GetComponent<Button>().interactable = false;
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Selects part 3 and is the only selector that enables the 16 selectpainta buttons.
    /// </summary>
    public void isbody() {
        partnumber = 3;

        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

        GameObject.Find("selectpainta").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta2").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta3").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta4").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta5").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta6").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta7").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta8").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta9").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta10").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta11").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta12").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta13").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta14").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta15").GetComponent<Button>().interactable = true;
        GameObject.Find("selectpainta16").GetComponent<Button>().interactable = true;

        // Keeps the camera child in step with the ispaint methods: on for specialpaint 0 and off
        // for any other value.
        if (specialpaint == 0)
        {
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as ischassis for part 4, with the seat selector highlighted.
    /// </summary>
    public void isseat() {
        partnumber = 4;

        GameObject.Find("selectchassispaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne1paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectvanne2paint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectbodypaint").GetComponent<Image>().color = Color.grey;
        GameObject.Find("selectseatpaint").GetComponent<Image>().color = Color.cyan;
        GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

        GameObject.Find("selectpainta").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta2").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta3").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta4").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta5").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta6").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta7").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta8").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta9").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta10").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta11").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta12").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta13").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta14").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta15").GetComponent<Button>().interactable = false;
        GameObject.Find("selectpainta16").GetComponent<Button>().interactable = false;
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Writes the pending chassis values under keys built by concatenating moponumero and a suffix.
    /// Example: moponumero 2 gives "2chassiscolor1". Values go in slider order, so suffix 2 is blue
    /// and suffix 3 is green.
    /// </summary>
    public void storedchassis() {
        PlayerPrefs.SetFloat(moponumero + "chassiscolor1", storedchassis1);
        PlayerPrefs.SetFloat(moponumero + "chassiscolor2", storedchassis2);
        PlayerPrefs.SetFloat(moponumero + "chassiscolor3", storedchassis3);
    }

    /// <summary>
    /// Writes the rim1 values for vanne1material, using the same key pattern and slider order as
    /// storedchassis.
    /// </summary>
    public void storedrim1() {
        PlayerPrefs.SetFloat(moponumero + "rim1color1", storedrim11);
        PlayerPrefs.SetFloat(moponumero + "rim1color2", storedrim12);
        PlayerPrefs.SetFloat(moponumero + "rim1color3", storedrim13);
    }

    /// <summary>
    /// Writes the rim2 values for vanne2material, using the same key pattern and slider order.
    /// </summary>
    public void storedrim2() {
        PlayerPrefs.SetFloat(moponumero + "rim2color1", storedrim21);
        PlayerPrefs.SetFloat(moponumero + "rim2color2", storedrim22);
        PlayerPrefs.SetFloat(moponumero + "rim2color3", storedrim23);
    }

    /// <summary>
    /// Writes only the tint; the chosen special paint index is saved separately by savecolor.
    /// </summary>
    public void storedbody() {
        PlayerPrefs.SetFloat(moponumero + "bodycolor1", storedbody1);
        PlayerPrefs.SetFloat(moponumero + "bodycolor2", storedbody2);
        PlayerPrefs.SetFloat(moponumero + "bodycolor3", storedbody3);
    }

    /// <summary>
    /// Seat keys are written only here, not by alustavarit.
    /// </summary>
    public void storedseat() {
        PlayerPrefs.SetFloat(moponumero + "seatcolor1", storedseat1);
        PlayerPrefs.SetFloat(moponumero + "seatcolor2", storedseat2);
        PlayerPrefs.SetFloat(moponumero + "seatcolor3", storedseat3);
    }

    /// <summary>
    /// Reapplies a slot's saved look. It tints the five materials, refreshes the stored fields from
    /// them, puts the saved special material on body1 objects and shows the saved sticker, then
    /// asks tarraa to show the sticker again after 0.1 seconds. Missing keys read as 0 from
    /// GetFloat and GetInt, which gives black, specialpaint0 and no sticker.
    /// </summary>
    public void loadmopedcolors() {
        // Keys are read in 1, 3, 2 order to match updatecolor. Example: rim2 seeded as 0.1, 0.3,
        // 0.1 gives Color(0.1, 0.1, 0.3), so blue is 0.3.
        chassismaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "chassiscolor1"), PlayerPrefs.GetFloat(moponumero + "chassiscolor3"), PlayerPrefs.GetFloat(moponumero + "chassiscolor2"));
        vanne1material.color = new Color(PlayerPrefs.GetFloat(moponumero + "rim1color1"), PlayerPrefs.GetFloat(moponumero + "rim1color3"), PlayerPrefs.GetFloat(moponumero + "rim1color2"));
        vanne2material.color = new Color(PlayerPrefs.GetFloat(moponumero + "rim2color1"), PlayerPrefs.GetFloat(moponumero + "rim2color3"), PlayerPrefs.GetFloat(moponumero + "rim2color2"));
        bodymaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "bodycolor1"), PlayerPrefs.GetFloat(moponumero + "bodycolor3"), PlayerPrefs.GetFloat(moponumero + "bodycolor2"));
        seatmaterial.color = new Color(PlayerPrefs.GetFloat(moponumero + "seatcolor1"), PlayerPrefs.GetFloat(moponumero + "seatcolor3"), PlayerPrefs.GetFloat(moponumero + "seatcolor2"));

        // Reading .r, .b and .g undoes the channel swap, so each stored field again holds the
        // value of its own key. A later savecolor then writes untouched parts back unchanged.
        storedchassis1 = chassismaterial.color.r;
        storedchassis2 = chassismaterial.color.b;
        storedchassis3 = chassismaterial.color.g;
        storedrim11 = vanne1material.color.r;
        storedrim12 = vanne1material.color.b;
        storedrim13 = vanne1material.color.g;
        storedrim21 = vanne2material.color.r;
        storedrim22 = vanne2material.color.b;
        storedrim23 = vanne2material.color.g;
        storedbody1 = bodymaterial.color.r;
        storedbody2 = bodymaterial.color.b;
        storedbody3 = bodymaterial.color.g;
        storedseat1 = seatmaterial.color.r;
        storedseat2 = seatmaterial.color.b;
        storedseat3 = seatmaterial.color.g;
        // A slot with no saved paint reads 0 here.
        specialpaint = PlayerPrefs.GetInt("paintmopo" + moponumero);
        // Clears every sticker child first so only the saved one ends up active. This also sets
        // sticker to 0, which the next line overwrites with the saved value.
        isticker0();
        sticker =  PlayerPrefs.GetInt("stickermopo" + moponumero);
        // A value outside 0 to 16 matches no branch and leaves body1 materials as they are, while
        // specialpaint still holds that value.
        if (specialpaint == 0)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint0;
            }
        }
        else if (specialpaint == 1)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint1;
            }
        }
        else if (specialpaint == 2)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint2;
            }
        }
        else if (specialpaint == 3)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint3;
            }
        }
        else if (specialpaint == 4)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint4;
            }
        }
        else if (specialpaint == 5)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint5;
            }
        }
        else if (specialpaint == 6)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint6;
            }
        }
        else if (specialpaint == 7)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint7;
            }
        }
        else if (specialpaint == 8)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint8;
            }
        }
        else if (specialpaint == 9)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint9;
            }
        }
        else if (specialpaint == 10)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint10;
            }
        }
        else if (specialpaint == 11)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint11;
            }
        }
        else if (specialpaint == 12)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint12;
            }
        }
        else if (specialpaint == 13)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint13;
            }
        }
        else if (specialpaint == 14)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint14;
            }
        }
        else if (specialpaint == 15)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint15;
            }
        }
        else if (specialpaint == 16)
        {
            respawns = GameObject.FindGameObjectsWithTag("body1");
            foreach (GameObject elements in respawns)
            {
                elements.GetComponent<Renderer>().material = specialpaint16;
            }
        }
        // Reads the pref again instead of using sticker; both hold the same value at this point.
        // Values 1 to 9 show child value − 1; 0 or any other value leaves all children hidden by
        // the isticker0 call above.
        if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 1)
        {
            GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(true);
           
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 2)
        {
            GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("stickermopo" + moponumero) == 3)
        {
            GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 4)
        {
            GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 5)
        {
            GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 6)
        {
            GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 7)
        {
            GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 8)
        {
            GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 9)
        {
            GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(true);
        }
        // SendMessage finds tarraa by its string name on this GameObject's components, so renaming
        // that method breaks the call without a compile error. With the default options, Unity
        // logs an error if no component has a matching method.
        gameObject.SendMessage("tarraa");
        
    }
    /// <summary>
    /// After the wait, shows the sticker child for the saved stickermopo value again, using the
    /// same 1 to 9 mapping. It only activates and never hides, so any child turned on by another
    /// path during the wait stays on.
    /// </summary>
    public IEnumerator tarraa() {
        // WaitForSeconds runs on scaled time, so while Time.timeScale is 0 this wait does not
        // finish.
        yield return new WaitForSeconds(0.1f);
        if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 1)
        {
            GameObject.Find("stickerparent").transform.GetChild(0).gameObject.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 2)
        {
            GameObject.Find("stickerparent").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 3)
        {
            GameObject.Find("stickerparent").transform.GetChild(2).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 4)
        {
            GameObject.Find("stickerparent").transform.GetChild(3).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 5)
        {
            GameObject.Find("stickerparent").transform.GetChild(4).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 6)
        {
            GameObject.Find("stickerparent").transform.GetChild(5).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 7)
        {
            GameObject.Find("stickerparent").transform.GetChild(6).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 8)
        {
            GameObject.Find("stickerparent").transform.GetChild(7).gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("stickermopo" + moponumero) == 9)
        {
            GameObject.Find("stickerparent").transform.GetChild(8).gameObject.SetActive(true);
        }
    }



    /// <summary>
    /// First-run seeding. When the key varit is missing, it sets that key, fills default colors,
    /// amounts and flags for slots 0 to 14, sets best times and reaction, and makes a random player
    /// name. When varit exists it does nothing, so existing saves are never overwritten.
    /// </summary>
    public void alustavarit() {
        if (!PlayerPrefs.HasKey("varit"))
        {
            // The flag is set before anything else. If the nametext lookup below throws, the
            // values and flag written so far remain and the next start skips seeding.
            PlayerPrefs.SetInt("varit", 1);
            // n runs from 0 to 14, giving 15 slots. A moponumero of 15 or more has no seeded keys
            // and loads as zeros.
            for (int n = 0; n < 15; n++)
            {



                // Chassis and rim1 start at 0.1 on every channel, which loads as a dark grey.
                PlayerPrefs.SetFloat(n + "chassiscolor1", 0.1f);
                PlayerPrefs.SetFloat(n + "chassiscolor2", 0.1f);
                PlayerPrefs.SetFloat(n + "chassiscolor3", 0.1f);

                PlayerPrefs.SetFloat(n + "rim1color1", 0.1f);
                PlayerPrefs.SetFloat(n + "rim1color2", 0.1f);
                PlayerPrefs.SetFloat(n + "rim1color3", 0.1f);

                // The 0.3 goes to key rim2color2, which loadmopedcolors maps to blue, so rim2
                // loads as Color(0.1, 0.1, 0.3).
                PlayerPrefs.SetFloat(n + "rim2color1", 0.1f);
                PlayerPrefs.SetFloat(n + "rim2color2", 0.3f);
                PlayerPrefs.SetFloat(n + "rim2color3", 0.1f);

                // Each body channel is drawn separately between 0.1 and 0.9, so the slots start
                // with differing body colors. Seat keys are not written here, so a seat loads as
                // 0, 0, 0 until savecolor stores one.
                PlayerPrefs.SetFloat(n + "bodycolor1", Random.RandomRange(0.1f, 0.9f));
                PlayerPrefs.SetFloat(n + "bodycolor2", Random.RandomRange(0.1f, 0.9f));
                PlayerPrefs.SetFloat(n + "bodycolor3", Random.RandomRange(0.1f, 0.9f));

                // Every slot starts with 1 for these four amounts and for the six part values and
                // six paid flags below.
                PlayerPrefs.SetFloat(n + "nitroamount", 1f);
                PlayerPrefs.SetFloat(n + "camshaftamount", 1f);
                PlayerPrefs.SetFloat(n + "wheelamount", 1f);
                PlayerPrefs.SetFloat(n + "airamount", 1f);

                // Keys here are also slot-prefixed by plain concatenation, e.g. slot 4 gives
                // "4rim" and "4rimpaid".
                PlayerPrefs.SetInt(n+"rim", 1);
                PlayerPrefs.SetInt(n + "exhaust", 1);
                PlayerPrefs.SetInt(n + "brake", 1);
                PlayerPrefs.SetInt(n + "suspension", 1);
                PlayerPrefs.SetInt(n + "turbo", 1);
                PlayerPrefs.SetInt(n + "nitro", 1);

                PlayerPrefs.SetInt(n + "rimpaid", 1);
                PlayerPrefs.SetInt(n + "exhaustpaid", 1);
                PlayerPrefs.SetInt(n + "brakepaid", 1);
                PlayerPrefs.SetInt(n + "suspensionpaid", 1);
                PlayerPrefs.SetInt(n + "turbopaid", 1);
                PlayerPrefs.SetInt(n + "nitropaid", 1);
            }
            // These keys have no slot prefix, so one value is shared across all slots.
            PlayerPrefs.SetFloat("reaction", 1f);
            PlayerPrefs.SetFloat("besttime4", 666f);
            PlayerPrefs.SetFloat("besttime4manual", 666f);
            PlayerPrefs.SetFloat("besttime8", 666f);
            PlayerPrefs.SetFloat("besttime1", 666f);
            // Random.Range with int arguments excludes the upper bound, so the suffix is 0 to
            // 999998 without zero padding, e.g. "Dragracer42".
            PlayerPrefs.SetString("myname", "Dragracer" + Random.Range(0, 999999));
            // Shows the new name immediately; nametext must be active and carry a Text component.
            GameObject.Find("nametext").GetComponent<Text>().text = PlayerPrefs.GetString("myname");





        }
    }

    /// <summary>
    /// Commits the session. It plays the spray sound, writes all five parts' stored fields, the
    /// current slot, paint and sticker, then moves the paint menu, turns the camera child off, sets
    /// rendercamera.working to 1 and places camerapivot at a fixed point. Whatever the stored
    /// fields hold is saved, so parts not changed since loadmopedcolors are written back with their
    /// loaded values.
    /// </summary>
    public void savecolor() {
        GameObject.Find("sound1").GetComponent<sound1>().soitaspray();

        // All five parts are written every time, not just the selected one.
        storedchassis();
        storedrim1();
        storedrim2();
        storedbody();
        storedseat();

        // "mopo" has no slot prefix and records which slot was saved last.
        PlayerPrefs.SetInt("mopo", moponumero);
        // Saves specialpaint as it stands, including 0 when no special paint was picked;
        // loadmopedcolors then applies specialpaint0.
        PlayerPrefs.SetInt("paintmopo"+moponumero, specialpaint);
        // Saves the sticker index 0 to 9 that loadmopedcolors and tarraa map back to child index −
        // 1.
        PlayerPrefs.SetInt("stickermopo"+moponumero, sticker);
        // Moves the menu by position rather than with SetActive(false), so it stays active and
        // GameObject.Find can still locate it.
        GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990f, 150f, 0f);

        // The camera child is turned off on save whatever part or paint was selected.
        GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);

        GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;

        // The same fixed world position, (0.13, −4.8, 40.31), is used on every save regardless of
        // slot.
        GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);

    }
}
