using UnityEngine;
using UnityEngine.UI; 

public class UIImageAlpha : MonoBehaviour {
	private Image image;
	public float alphaValue;
	// Use this for initialization
	void Start () {
		alphaValue = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Writes alphaValue to the Image every frame, so any animated change to alphaValue shows
		// up at once.
		image = GetComponent<Image> ();
		Color color = image.color;
		color.a = alphaValue;
		image.color = color;
	}
}
