// Stand-in for NGUI, which no registry serves: widgets that hold what the game sets on them.
using UnityEngine;

public class UITexture : MonoBehaviour {
	public Texture2D mainTexture;
}

public class UILabel : MonoBehaviour {
	public string text;
	public float alpha = 1;
}
