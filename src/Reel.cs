using UnityEngine;
using UnityEngine.UI;
using System.Collections;

// One reel: its strip of symbols stacked vertically with items[index] at the centre, index - 1 above it
// and index + 1 below. While spinning the strip scrolls down one position a step, so the index falls.
public class Reel : MonoBehaviour
{
	const float ITEM_HEIGHT = 100f;
	const float STEP_TIME = 0.03f;
	const float EFFECT_INTERVAL = 0.25f;

	int reelTag;
	int[] items;
	int index;
	Image[] images;

	bool isSpinning;
	int travel;
	float timerSpin;
	bool isEffect;
	float timerEffect;

	public void initReel(int tag, int[] items, int index) {
		reelTag = tag;
		this.items = items;
		this.index = index;
		images = new Image[items.Length];
		for (int i = 0; i < items.Length; i++) {
			GameObject item = new GameObject("Item_" + i);
			images[i] = item.AddComponent<Image>();
			if (items[i] > 0) {
				images[i].sprite = Resources.Load<Sprite>("Images/item_" + items[i]);
				images[i].SetNativeSize();
			} else {
				images[i].enabled = false;
			}
			item.transform.SetParent(transform, false);
		}
		move(0);
	}

	// Scrolls the strip down by steps (up when negative) and lays the items out around the centre.
	void move(int steps) {
		int count = items.Length;
		index = ((index - steps) % count + count) % count;
		for (int i = 0; i < count; i++) {
			int offset = ((i - index) % count + count + count / 2) % count - count / 2;
			images[i].transform.localPosition = new Vector3(0, -offset * ITEM_HEIGHT, 0);
		}
	}

	public void spinReel(float delay) {
		timerSpin = -delay;
		isSpinning = true;
	}

	public void stopReel(float delay, int target) {
		StartCoroutine(brake(delay, target));
	}

	// After delay the reel brakes: it still travels the positions that bring items[target] to the centre.
	IEnumerator brake(float delay, int target) {
		yield return new WaitForSeconds(delay);
		isSpinning = false;
		travel = ((index - target) % items.Length + items.Length) % items.Length;
		SendMessageUpwards("onReelBroke", travel * 10 + reelTag);
		if (travel == 0) {
			SendMessageUpwards("onReelStopped", reelTag);
		}
	}

	public void startAdjust(int adjust) {
		move(adjust > 0 ? 1 : -1);
		SendMessageUpwards("onReelAdjusted", reelTag);
	}

	public void runEffect() {
		isEffect = true;
		timerEffect = 0f;
	}

	public void stopEffect() {
		isEffect = false;
		images[index].enabled = items[index] > 0;
	}

	void Update() {
		timerSpin += Time.deltaTime;
		while ((isSpinning || travel > 0) && timerSpin >= STEP_TIME) {
			timerSpin -= STEP_TIME;
			move(1);
			if (!isSpinning && --travel == 0) {
				SendMessageUpwards("onReelStopped", reelTag);
			}
		}
		if (isEffect) {
			timerEffect += Time.deltaTime;
			images[index].enabled = items[index] > 0 && (int)(timerEffect / EFFECT_INTERVAL) % 2 == 0;
		}
	}
}
