// Stand-in for NGUI (not NGUI): the members that the scripts call. The host passes on taps, presses
// and drags as NGUI's messages OnClick, OnPress and OnDrag.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}

	/// <summary>The object's listener, added the first time it is asked for.</summary>
	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public static class UICamera
{
	/// <summary>The screen position of the last touch.</summary>
	public static Vector2 lastTouchPosition;
}

public class UISprite : Behaviour
{
}

public class UITexture : Behaviour
{
	public Texture mainTexture;
}
