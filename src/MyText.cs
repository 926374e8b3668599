/*
 * Chooses a font for a GUIText by screen height, copies that font and its layout to an optional
 * shadow text, and can give the text its own coloured material. This setup runs once in Awake.
 * setText and setEnable keep the shadow in step with the main text, and while isInAnimation is
 * true, Update reapplies fontColor every frame so changes to it are shown.
 */
using UnityEngine;

public class MyText : MonoBehaviour {
    public const int MAX_FONTS_COUNT = 5;
    public const int FONT_MINI = 0;
    public const int FONT_SMALL = 1;
    public const int FONT_MIDDLE = 2;
    public const int FONT_LARGE = 3;
    public const int FONT_VERY_LARGE = 4;

    /// <summary>
    /// Indexed by the FONT_ constants, or by position in heightList when isExtend is true.
    /// </summary>
    public Font[] fonts = new Font[MAX_FONTS_COUNT];

    public GUIText txtShadow;
    /// <summary>
    /// Indexed by the same textSize as fonts, so it needs at least as many entries as any index
    /// Awake can choose.
    /// </summary>
    public Material[] shadowMats;

    public bool isSetColor = false;
    public Color fontColor = Color.white;
    private int textSize = 0;
    public bool isInAnimation = false;
    public bool isExtend = false;

    /// <summary>
    /// Ascending height thresholds for extended mode. Font i is used when the screen is shorter
    /// than heightList[i], and index heightList.Length is used when it is taller than all of them.
    /// </summary>
    public int[] heightList;

    public void Awake() {
        if (isExtend == false) {
            setFontSize();
        }
        else {
            setFontSizeExtend();
        }

        // Keeps the index inside fonts. Example: with 4 fonts, a 5-entry heightList and a tall
        // screen, textSize 5 is clamped to 3.
        textSize = Mathf.Clamp(textSize, 0, fonts.Length - 1);
        this.guiText.font = fonts[textSize];
        if (txtShadow != null) {
            txtShadow.font = guiText.font;
            txtShadow.material = shadowMats[textSize];

            txtShadow.alignment = guiText.alignment;
            txtShadow.anchor = guiText.anchor;
            txtShadow.lineSpacing = guiText.lineSpacing;
        }

        if (isSetColor) {
            //font why add the extra color , affect the effect
            Material m = new Material(guiText.font.material);
            m.color = fontColor;
            this.guiText.material = m;
        }
    }

    void setFontSize() {
        // Example: a height of 450 gives FONT_MIDDLE, exactly 1100 gives FONT_LARGE, and 1101
        // gives FONT_VERY_LARGE.
        if (Screen.height < 300) {
            textSize = FONT_MINI;
        }
        else if (Screen.height < 400) {
            textSize = FONT_SMALL;
        }
        else if (Screen.height < 500) {
            textSize = FONT_MIDDLE;
        }
        else if (Screen.height > 1100) {
            textSize = FONT_VERY_LARGE;
        }
        else {
            textSize = FONT_LARGE;
        }
    }

    void Update() {
        if (isInAnimation) {
            setColor(fontColor);
        }
    }

    public void startAnimation() {
        isInAnimation = true;
    }

    public void endAnimation() {
        isInAnimation = false;
    }

    public void setActive(bool newActivity) {
        gameObject.SetActiveRecursively(newActivity);
    }

    public void setEnable(bool isEnable) {
        this.guiText.enabled = isEnable;
        
        if (txtShadow != null) {
            txtShadow.enabled = isEnable;
        }
    }

    public void setText(string text) {
        if (txtShadow != null) {
            this.guiText.text = text;
            txtShadow.text = text;
        }
        else {
            this.guiText.text = text;
        }
    }

    public void setColor(Color newColor) {
        // Does nothing unless isSetColor is true, because only then does the text have its own
        // material.
        if (isSetColor) {
            fontColor = newColor;
            this.guiText.material.color = newColor;
        }
    }

    void setFontSizeExtend() {
        if (fonts.Length < heightList.Length + 1) {
            Debug.LogWarning("!!!!!!!!!!!!! fonts size can't mathc heightList");
        }

        // Starts past the last threshold, so a screen at least as tall as every entry gets the
        // last font.
        textSize = heightList.Length;
        for (int i = 0; i < heightList.Length; i++) {
            if (Screen.height < heightList[i]) {
                textSize = i;
                break;
            }
        }
    }
}
