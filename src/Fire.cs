/*
 * Drives a stove's flame UI by showing or hiding the Image on this object and on its first child,
 * swapping their sprites, and stepping each image's alpha on every call, so repeated calls make
 * the flame flicker. The two alpha counters are static, so all Fire instances share and advance
 * them together.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fire : MonoBehaviour {

    public StoveManager stoveManager;

    /// <summary>
    /// Shared alpha counter for this object's image, in 0–255 units, starting at full opacity.
    /// </summary>
    public static float opacityChangeRatio1 = 255;
    /// <summary>
    /// Shared alpha counter for the child image, starting at 0.
    /// </summary>
    public static float opacityChangeRatio;

    // Use this for initialization
    void Start() {
    }

    /// <summary>
    /// The object needs a child at index 0 with an Image, as every method here uses it.
    /// </summary>
    public void enableFireImageStove() {
        gameObject.transform.GetComponent<Image>().enabled = true;
        gameObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
    }

    public void changeFlameImageStove(Sprite image) {
        gameObject.transform.GetComponent<Image>().sprite = image;
    }

    /// <summary>
    /// Raises the child's alpha by 10 per call while the counter is at most 150, then lowers it by
    /// 130: 0, 10, …, 150, 160, then 30, and it climbs again.
    /// </summary>
    public void changeOpacity(Sprite image) {
        gameObject.transform.GetChild(0).GetComponent<Image>().sprite = image;

        if (opacityChangeRatio <= 150) {
            Color newColorOpacity = gameObject.transform.GetChild(0).GetComponent<Image>().color;
            opacityChangeRatio += 10;

            float opacity = opacityChangeRatio / 255;

            newColorOpacity.a = opacity;
            gameObject.transform.GetChild(0).GetComponent<Image>().color = newColorOpacity;
        } else {
            opacityChangeRatio -= 130;


            Color newColorOpacity = gameObject.transform.GetChild(0).GetComponent<Image>().color;

            float opacity = opacityChangeRatio / 255;

            newColorOpacity.a = opacity;
            gameObject.transform.GetChild(0).GetComponent<Image>().color = newColorOpacity;
        }
    }

    /// <summary>
    /// Same pattern in reverse for this object's image: from 255 it falls by 10 per call to 145,
    /// and the next call adds 130 to give 275.
    /// </summary>
    public void changeOpacity1(Sprite image) {
        gameObject.transform.GetComponent<Image>().sprite = image;

        if (opacityChangeRatio1 >= 150) {
            Color newColorOpacity = gameObject.transform.GetComponent<Image>().color;
            opacityChangeRatio1 -= 10;

            float opacity = opacityChangeRatio1 / 255;

            newColorOpacity.a = opacity;
            gameObject.transform.GetComponent<Image>().color = newColorOpacity;
        } else {
            opacityChangeRatio1 += 130;


            Color newColorOpacity = gameObject.transform.GetComponent<Image>().color;

            float opacity = opacityChangeRatio1 / 255;

            newColorOpacity.a = opacity;
            gameObject.transform.GetComponent<Image>().color = newColorOpacity;
        }
    }

    /// <summary>
    /// The alpha counters keep their values, so the next showing resumes the cycle where it
    /// stopped.
    /// </summary>
    public void disableFlameImage() {
        gameObject.transform.GetComponent<Image>().enabled = false;
        gameObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
    }
}
