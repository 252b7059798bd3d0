using UnityEngine;
/// <summary>
/// This class it's only for open the web from a button.
/// </summary>

public class Touchmodels : MonoBehaviour {
	public string www;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unity only calls this when the object has a collider and is tapped. The www value is set in
	/// the inspector.
	/// </summary>
	void OnMouseDown()
	{
		//Opens the link.
		Application.OpenURL(www);
	}
}
