using UnityEngine;

/// <summary>
/// Both Unity callbacks here have empty bodies, so the component adds no behaviour.
/// </summary>
public class Boss_Gun : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
