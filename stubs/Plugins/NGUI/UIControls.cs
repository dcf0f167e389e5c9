// Stands in for NGUI's controls (UIInput, UICheckbox, UICheckboxControlledComponent, UIGrid, UIDraggablePanel,
// UIDragPanelContents, UIImageButton, UIButtonMessage, UIPanel, UIRoot). A tap reaches them as an OnClick message.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	string mText = string.Empty;

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? string.Empty;
			if (label != null)
				label.text = mText;
		}
	}

	/// <summary>Typed characters are added to the text; a backspace ('\b') takes the last one away.</summary>
	void OnInput(string input)
	{
		foreach (char c in input)
			text = c != '\b' ? mText + c : mText.Length > 0 ? mText.Substring(0, mText.Length - 1) : mText;
	}
}

/// <summary>
/// Each change of state sends OnActivate(state) to its own object and functionName(state) to eventReceiver; Start sends
/// the starting state unless the code set one first. Checking a box unchecks the other boxes under the same radioButtonRoot.
/// </summary>
public class UICheckbox : MonoBehaviour
{
	public UISprite checkSprite;
	public bool startsChecked;
	public Transform radioButtonRoot;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool mChecked;
	bool mSet;

	public bool isChecked
	{
		get { return mChecked; }
		set { Set(value); }
	}

	void Start()
	{
		if (mSet)
			return;
		mChecked = !startsChecked;
		Set(startsChecked);
	}

	void OnClick()
	{
		if (enabled)
			isChecked = radioButtonRoot != null || !mChecked;
	}

	public void SetState(bool state)
	{
		Set(state);
	}

	void Set(bool state)
	{
		mSet = true;
		if (mChecked == state)
			return;
		mChecked = state;
		if (checkSprite != null)
			checkSprite.alpha = state ? 1f : 0f;
		if (state && radioButtonRoot != null)
		{
			foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox>())
			{
				if (other != this)
					other.Set(false);
			}
		}
		gameObject.SendMessage("OnActivate", state, SendMessageOptions.DontRequireReceiver);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}

public class UICheckboxControlledComponent : MonoBehaviour
{
}

/// <summary>Lays out its active children in name order, one under another, 200 apart.</summary>
public class UIGrid : MonoBehaviour
{
	public void Reposition()
	{
		List<Transform> children = transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).OrderBy(t => t.name, System.StringComparer.Ordinal).ToList();
		for (int i = 0; i < children.Count; ++i)
			children[i].localPosition = new Vector3(0f, -200f * i, 0f);
	}
}

public class UIDraggablePanel : MonoBehaviour
{
	public void ResetPosition() { }
}

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
}

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;

	void Awake() { if (target == null) target = GetComponent<UISprite>(); }	// the button's own sprite when none is set
}

/// <summary>On a tap, plays Sound/m_SoundName (when set) and sends functionName to target.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
	public string m_SoundName = string.Empty;

	void OnClick()
	{
		if (!string.IsNullOrEmpty(m_SoundName))
			NGUITools.PlaySound(Resources.Load("Sound/" + m_SoundName) as AudioClip);
		if (target != null && !string.IsNullOrEmpty(functionName))
			target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>Clips to a clipSize area centred on the panel once the scene gives one; without, every point is visible.</summary>
public class UIPanel : MonoBehaviour
{
	public Vector2 clipSize;

	public bool IsVisible(Vector3 worldPos)
	{
		Vector3 p = worldPos - transform.position;
		return clipSize.x <= 0f || (Mathf.Abs(p.x) * 2f <= clipSize.x && Mathf.Abs(p.y) * 2f <= clipSize.y);
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}
