// Stands in for NGUI's widgets (UIWidget, UILabel, UISprite, UISlicedSprite, UIFilledSprite, UITexture): they keep
// what the code sets on them; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public virtual void MakePixelPerfect() { }
	public virtual void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public int maxLineCount;

	/// <summary>Printed size in units of the font size: a character is half a unit wide, a line one unit high.</summary>
	public Vector2 relativeSize
	{
		get { return new Vector2((text ?? string.Empty).Length * 0.5f, 1f); }
	}
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class UISlicedSprite : UISprite
{
}

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	Material mMaterial;

	/// <summary>A texture without a material of its own gets a new one on first use.</summary>
	public Material material
	{
		get
		{
			if (mMaterial == null)
				mMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
			return mMaterial;
		}
		set { mMaterial = value; }
	}

	public Texture mainTexture
	{
		get { return material.mainTexture; }
		set { material.mainTexture = value; }
	}
}
