using UnityEngine;

public class TrainGo : MonoBehaviour {

	public static bool TrainForward = false;

	private float i;

	void Start () {
		// The static flag survives scene reloads, so it is cleared when the scene starts.
		TrainForward = false;		
	}
	
	void TrainActionForward()
	{
		i = (GameObject.Find ("32poezddd").gameObject.transform.localPosition.x) + 5.0f;
		// Lerp by deltaTime × 0.31 moves about 0.5% of the remaining distance per frame at 60 fps,
		// so it slows near the target.
		Vector3 targetPos = new Vector3(-2.670105f, 0.2493935f, -0.5834351f);
		//smooth move to target position
		GameObject.Find ("32poezddd").gameObject.transform.localPosition = Vector3.Lerp (GameObject.Find ("32poezddd").gameObject.transform.localPosition, targetPos, Time.deltaTime * 0.31f);
	}
	
	// Update is called once per frame
	void Update () {
		//do animation
		if (TrainForward) {
			TrainActionForward();		
		}
	}
}
