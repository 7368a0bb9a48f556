using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only fills a component slot.
/// </summary>
public class TestingScriptStack: MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
