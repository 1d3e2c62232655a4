// Plain stand-in for the NGUI widget kit, which no registry here serves: only the members that the
// scripts in src/ and the start in example/ use. Widgets hold their state and draw nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class TweenAlpha : MonoBehaviour
{
	public float value = 1f;

	// No clock: the alpha is set to the target at once, whatever the duration.
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		tween.value = alpha;
		return tween;
	}
}
