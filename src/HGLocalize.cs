/*
 * Applies locale-specific text, font, bold style and outline width once, when the component wakes.
 * It targets an NGUI UILabel on the same GameObject, or a uGUI Text if there is no UILabel. Every
 * font and style value comes from the NGUILocalization shared instance. Its ttf field is assigned
 * in UpdateCurrentFontData, so that method should run before these components wake.
 */
using UnityEngine;
using UnityEngine.UI;

public class HGLocalize : MonoBehaviour
{
	private void Awake()
	{
		this.label = GetComponent<UILabel>();
		if (this.label != null)
		{
			// An empty key means the text is set in code, so the label's existing text is kept.
			if (this.localizationKey != string.Empty)
			{
				this.label.text = hgutil.Language.Get(this.localizationKey);
			}
			if (!this.useDefaultFont)
			{
				this.label.trueTypeFont = NGUILocalization.SharedInstance().ttf;
			}
			if (this.allowBoldFont)
			{
				if (NGUILocalization.SharedInstance().useBoldFont)
				{
					this.label.fontStyle = FontStyle.Bold;
				}
				else
				{
					this.label.fontStyle = FontStyle.Normal;
				}
			}
			// An outlineSize of -1 means no override. For "ja" it is 1, so an outlined label with
			// distance (2,2) becomes (1,1). Labels without a positive outline distance keep their
			// own.
			if (NGUILocalization.SharedInstance().outlineSize != -1f && this.label.effectDistance.x > 0f && this.label.effectStyle == UILabel.Effect.Outline)
			{
				this.label.effectDistance = Vector2.one * NGUILocalization.SharedInstance().outlineSize;
			}
		}
		else
		{
			// The uGUI Text fallback gets text, font and style but no outline adjustment.
			this.labelUnity = GetComponent<Text>();
			if (this.labelUnity != null)
			{
				if (this.localizationKey != string.Empty)
				{
					this.labelUnity.text = hgutil.Language.Get(this.localizationKey);
				}
				if (!this.useDefaultFont)
				{
					this.labelUnity.font = NGUILocalization.SharedInstance().ttf;
				}
				if (this.allowBoldFont)
				{
					if (NGUILocalization.SharedInstance().useBoldFont)
					{
						this.labelUnity.fontStyle = FontStyle.Bold;
					}
					else
					{
						this.labelUnity.fontStyle = FontStyle.Normal;
					}
				}
			}
			else
			{
				Debug.LogError("HGLocalize::Awake() : No UILabel or UnityTextLabel found in " + gameObject.name);
			}
		}
	}

	[Tooltip("Leave empty if text is set in code!")]
	[SerializeField]
	private string localizationKey;

	[Tooltip("Use default font or localized font")]
	[SerializeField]
	private bool useDefaultFont;

	private UILabel label;

	private Text labelUnity;

	[Tooltip("Allow to set the font style depending on the current Language")]
	[SerializeField]
	private bool allowBoldFont = true;
}
