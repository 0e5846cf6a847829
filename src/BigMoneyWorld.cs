using UnityEngine;

public class BigMoneyWorld : MonoBehaviour {
	public GUIText timetext;
	private float time= 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Summing deltaTime counts real seconds regardless of frame rate.
		time += Time.deltaTime;
		timetext.text = time.ToString();
	}
}
