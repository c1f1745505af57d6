/*
 * Shows an integer on the Text beside it, formatted with thousands separators, either at once or
 * as a one-second count driven by Update. SetNumberWithAnimation counts from the value shown now,
 * and it and Update both finish with SetNumber and an onNumberAnimationEnded message upwards.
 * SetAudio must come first when sound is on.
 */
using UnityEngine;
using UnityEngine.UI;

// A number shown on a Text: at once, or counted up (or down) to a new value over about a second.
public class Number : MonoBehaviour
{
	const float DURATION = 1.0f;

	int number;
	int from;
	int to;
	float timer;
	bool isCounting;

	AudioSource audioSource;
	AudioClip clip;

	public void SetNumber(int n) {
		number = n;
		isCounting = false;
		GetComponent<Text>().text = string.Format("{0:#,###0}", n);
	}

	public void SetAudio(AudioSource source, AudioClip clip) {
		audioSource = source;
		this.clip = clip;
	}

	public void SetNumberWithAnimation(int n) {
		if (n == number) {
			SetNumber(n);
			SendMessageUpwards("onNumberAnimationEnded");
			return;
		}
		from = number;
		to = n;
		timer = 0f;
		isCounting = true;
		if (bool.Parse(SecurityPlayerPrefs.GetString("isSound", "True"))) {
			audioSource.PlayOneShot(clip);
		}
	}

	void Update() {
		if (!isCounting) {
			return;
		}
		timer += Time.deltaTime;
		if (timer >= DURATION) {
			SetNumber(to);
			SendMessageUpwards("onNumberAnimationEnded");
		} else {
			// Linear in elapsed time. From 100 to 200 with timer 0.25, 100 + round(25) gives 125.
			// The last frame goes through SetNumber, which clears isCounting.
			number = from + Mathf.RoundToInt((to - from) * timer / DURATION);
			GetComponent<Text>().text = string.Format("{0:#,###0}", number);
		}
	}
}
