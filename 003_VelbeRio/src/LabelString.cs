/*
 * Keeps a UI Text showing the localized string for m_languageId, re-fetching it when
 * Global.CurrLanguage differs from the language last applied; the static helpers read text from a
 * GameObject or Text, preferring its LabelString over the raw Text content.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelString : MonoBehaviour {
    public int m_languageId;
    Global.Language lastLanguage;

    void Awake() {
        UpdateText();
    }

    void OnEnable() {
        // Catches language changes made while the object was disabled.
        CheckLanguage();
    }

    void UpdateText() {
        lastLanguage = Global.CurrLanguage;
        RefreshText();
    }

    public void CheckLanguage() {
        if (lastLanguage != Global.CurrLanguage) {
            UpdateText();
        }
    }

    public string GetString() {
        CheckLanguage();

        return Global.GetString(m_languageId);
    }

    public static string GetString(GameObject go) {
        if (go == null) {
            return string.Empty;
        }

        if (go.GetComponent<LabelString>() != null) {
            return go.GetComponent<LabelString>().GetString();
        }

        if (go.GetComponent<Text>() != null) {
            return go.GetComponent<Text>().text;
        }

        return string.Empty;
    }

    public static string GetString(Text label) {
        if (label == null) {
            return string.Empty;
        }

        if (label.GetComponent<LabelString>() != null) {
            return label.GetComponent<LabelString>().GetString();
        }

        return label.text;
    }

    void RefreshText() {
        Text text = GetComponent<Text>();

        // An id of 0 or less leaves the Text's existing content, though GetString still looks that
        // id up.
        if (text && m_languageId > 0) {
            text.text = Global.GetString(m_languageId);
        }
    }
}
