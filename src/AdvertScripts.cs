using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty MonoBehaviour; attaching it adds no behaviour to the object.
/// </summary>
public class AdvertScripts : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
