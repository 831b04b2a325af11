/*
 * Shows or hides its GameObject once, in Awake, according to showType.
 */
using UnityEngine;

public class SwitchObj : MonoBehaviour {
    public ShowPlatformType showType;

    void Awake() {
        Refresh();
    }

    void Refresh() {
        // Hidden first, so NONE or any unlisted value leaves it inactive; ANDROID and IOS both
        // show it.
        gameObject.SetActive(false);

        switch (showType) {
            case ShowPlatformType.NONE:
                break;
            case ShowPlatformType.ANDROID:
                gameObject.SetActive(true);
                break;
            case ShowPlatformType.IOS:
                gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }
}
