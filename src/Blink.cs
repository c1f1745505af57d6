using UnityEngine;
using UnityEngine.UI;

// Lays an image over its object and shows and hides it every half second, until paused.
public class Blink : MonoBehaviour
{
	const float INTERVAL = 0.5f;

	protected Image image;
	float timer;
	bool isBlinking;

	public void startBlink(string spritePath) {
		if (image == null) {
			GameObject obj = new GameObject("Blink");
			image = obj.AddComponent<Image>();
			obj.transform.SetParent(transform, false);
		}
		image.sprite = Resources.Load<Sprite>(spritePath);
		image.SetNativeSize();
		resumeBlick();
	}

	public void pauseBlink() {
		isBlinking = false;
		image.enabled = false;
	}

	public void resumeBlick() {
		isBlinking = true;
		timer = 0f;
	}

	protected virtual void Update() {
		if (isBlinking) {
			timer += Time.deltaTime;
			image.enabled = (int)(timer / INTERVAL) % 2 == 0;
		}
	}
}
