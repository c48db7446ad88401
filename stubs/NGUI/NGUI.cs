// Small working replacement of the NGUI interface library classes the scripts use (UIWidget, UILabel,
// UIEventListener, TweenAlpha); not NGUI's code.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	public string text;
	public Font trueTypeFont;
	public FontStyle fontStyle;
	public Effect effectStyle;
	public Vector2 effectDistance = Vector2.one;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}

	void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}
}

/// <summary>
/// Moves the alpha of the UIWidget on its object to a target over a duration, on unscaled time.
/// </summary>
public class TweenAlpha : MonoBehaviour
{
	private UIWidget widget;
	private float from;
	private float to;
	private float duration;
	private float elapsed;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>();
		if (tween == null)
			tween = go.AddComponent<TweenAlpha>();
		tween.widget = go.GetComponent<UIWidget>();
		tween.from = tween.widget.alpha;
		tween.to = alpha;
		tween.duration = duration;
		tween.elapsed = 0f;
		tween.enabled = true;
		return tween;
	}

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		widget.alpha = Mathf.Lerp(from, to, elapsed / duration);
		if (elapsed >= duration)
			enabled = false;
	}
}
