using UnityEngine;

public class globalVariables : MonoBehaviour {
	public int complexity;
	void Awake()
	{
		// Keeps the difficulty across scene loads. A copy from a reloaded menu sees two instances
		// and destroys itself, so the first keeps its value.
		DontDestroyOnLoad (this);
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}	
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
