using UnityEngine;

public class Toast : MonoBehaviour {

	public float fadeTime = 1.0f;
	private float startTime;
	private UILabel label;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Alpha falls linearly from 1. With fadeTime 1, alpha is 0.75 after 0.25 seconds.
		var t = 1.0f - (Time.time - startTime) / fadeTime;
		label.alpha = t;
		if (t <= 0 || Input.GetMouseButton (0))
						Destroy(gameObject);
	}

	/// <summary>
	/// Must run before the first Update, which reads label.
	/// </summary>
	public void SetText(string text){
		label = GetComponent<UILabel>();
		label.text = text;
	}
}
