using UnityEngine;

// Shows an image over a reel cover, blinking, for about two seconds.
public class Effect : Blink
{
	const float DURATION = 2.0f;

	float timeLeft;

	public void runEffect(string spritePath) {
		startBlink(spritePath);
		timeLeft = DURATION;
	}

	protected override void Update() {
		base.Update();
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0f && image != null) {
			pauseBlink();
		}
	}
}
