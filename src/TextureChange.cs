using UnityEngine;
 
public class TextureChange : MonoBehaviour
{
	public Texture texture1;

	// Use this for initialization
	void Start ()
	{
		// .material gives this renderer its own material copy, so objects sharing the material are
		// unaffected.
		gameObject.GetComponent<Renderer>().material.mainTexture = texture1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
