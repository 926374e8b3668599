/*
 * Chooses one of several fonts for this object's GUIText from Screen.height when the object wakes,
 * and copies the font, alignment, anchor and line spacing to an optional shadow text. When
 * isSetColer is set, it tints a copy of the font's material. While isInAnimation is on, Update
 * reapplies fontColor every frame.
 */
using UnityEngine;

public class FontSelect : MonoBehaviour
{

	public const int MAX_FONTS_COUNT = 5;
	public const int FONT_MINI = 0;
	public const int FONT_SMALL = 1;
	public const int FONT_MIDDLE = 2;
	public const int FONT_LARGE = 3;
	public const int FONT_VERY_LARGE = 4;

	//字体的阴影文本，如果文本有阴影则设置，可选
	public GUIText txtShadow;
	
	//五种字体材质，可选
	public Font[] fonts = new Font[MAX_FONTS_COUNT];
	
	//五种字体阴影材质
	public Material[] shadowMats;
	
	//是否要设置字体颜色
	public bool isSetColer;
	
	//字体颜色，如果设置了isSetColer。
	public Color fontColor = Color.white;
	/// <summary>
	/// Index into fonts and shadowMats; Awake clamps it to the fonts array.
	/// </summary>
	private int textSize;
	
	//用于动画中设置颜色，可忽略。
	public bool isInAnimation;
	public bool isExtend;
	public int[] heightList;
	
	public void Awake()
	{
		// 根据分辨率设置文本大小
		if(!isExtend)
		{
			setFontSize();			
		}else
		{
			setFontSizeExtend();
		}
		// Clamping keeps a size index that exceeds the available fonts on the largest font; an
		// empty fonts array still fails on the lookup below.
		textSize = Mathf.Clamp(textSize, 0, fonts.Length-1);

		// 设置文本
		guiText.font = fonts[textSize];
		if (txtShadow != null)
		{
			txtShadow.font = guiText.font;
			// shadowMats is indexed with the same size, so it needs as many entries as the chosen
			// index requires.
			txtShadow.material = shadowMats[textSize];
			txtShadow.alignment = guiText.alignment;
			txtShadow.anchor = guiText.anchor;
			txtShadow.lineSpacing = guiText.lineSpacing;
		}

		// 设置文本颜色
		if (isSetColer)
		{
			// The font's material is copied so that the tint affects only this text and leaves the
			// font's own material untouched.
			Material newMat = new Material(guiText.font.material);
			newMat.color = fontColor;
			this.guiText.material =newMat;
		}
	}

	// 设置文本大小
	void setFontSize ()
	{
		// Thresholds: below 300 uses font 0, below 400 font 1, below 590 font 2, above 1000 font
		// 4, and 590 to 1000 font 3 (a height of 768 picks 3).
		if (Screen.height < 300)
		{
			textSize = FontSelect.FONT_MINI;
		}
		else if (Screen.height < 400)
		{
			textSize = FontSelect.FONT_SMALL;
		}
		else if (Screen.height < 590)
		{
			textSize = FontSelect.FONT_MIDDLE;
		}else if (Screen.height > 1000)
		{
			textSize = FontSelect.FONT_VERY_LARGE;
		}else
		{
			textSize = FontSelect.FONT_LARGE;
		}

	}
	void Update()
	{
		if (isInAnimation)
			setColor (fontColor);

	}

	// 动画中跳动文本颜色
	public void startAnimation()
	{
		isInAnimation = true;
	}

	// 动画中跳动文本颜色
	public void endAnimation()
	{
		isInAnimation = false;
	}

	// 控制文本可视
	public void setActive(bool newActivity)
	{
		this.gameObject.SetActiveRecursively(newActivity);
	}

	// 控制文本可视
	public void setEnable(bool isEnable)
	{
		this.guiText.enabled = isEnable;

		if (txtShadow != null)
		{
			txtShadow.enabled = isEnable;
		}
	}

	// 设置文本内容
	public void setText(string text)
	{
		if (txtShadow != null)
		{
			// 设置阴影文本
			guiText.text = text;
			txtShadow.text = text;
		}else{
			guiText.text = text;
		}
	}

	// 设置文本颜色
	public void setColor(Color newColor)
	{
		// Has no effect unless isSetColer is set, because only then has Awake given the text its
		// own material.
		if (isSetColer)
		{
			fontColor = newColor;
			this.guiText.material.color = newColor;
		}
	}
	
	private void setFontSizeExtend()
	{
		if(fonts.Length < heightList.Length+1)
		{
			Debug.LogWarning("!!!!!!!!!!!!! fonts size can't mathc heightList");
		}

		// Picks the first threshold the height is below, otherwise one past the last. With
		// heightList {400, 800}, a height of 600 gives 1 and 900 gives 2.
		textSize = heightList.Length;
		for (int i=0;i<heightList.Length;i++) {
			if(Screen.height < heightList[i]) {
				textSize = i;
				break;
			}
		}
	}
}
