using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps the open popups, top one last; fades them in and out on real time and hands the back key to
/// the top one.
/// </summary>
public class PopupManager : Singleton<PopupManager>
{
	private const float fadeDuration = 0.25f;

	private List<PopupBase> openPopups = new List<PopupBase>();

	public List<PopupBase> GetOpenPopups()
	{
		return openPopups;
	}

	public void FadeInPopup(PopupBase popup, bool closeCurrent)
	{
		if (closeCurrent && openPopups.Count > 0)
		{
			FadeOutPopup(openPopups[openPopups.Count - 1], true);
		}

		openPopups.Add(popup);
		popup.gameObject.SetActive(true);
		popup.GetComponent<UIWidget>().alpha = 0f;
		TweenAlpha.Begin(popup.gameObject, fadeDuration, 1f);
		popup.OnFadeIn();
	}

	public void FadeOutPopup(PopupBase popup, bool destroy)
	{
		openPopups.Remove(popup);
		TweenAlpha.Begin(popup.gameObject, fadeDuration, 0f);
		StartCoroutine(DeactivateAfterFade(popup, destroy));
	}

	IEnumerator DeactivateAfterFade(PopupBase popup, bool destroy)
	{
		float startTime = Time.realtimeSinceStartup;

		while (startTime + fadeDuration > Time.realtimeSinceStartup)
		{
			yield return null;
		}

		popup.gameObject.SetActive(false);

		if (destroy)
		{
			Destroy(popup.gameObject);
		}
	}

	void Update()
	{
		// Escape is the phone's back key.
		if (Input.GetKeyDown(KeyCode.Escape) && openPopups.Count > 0)
		{
			openPopups[openPopups.Count - 1].OnBackEvent();
		}
	}
}
