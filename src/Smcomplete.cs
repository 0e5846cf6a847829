using UnityEngine;

public class Smcomplete : MonoBehaviour
{

    private StuntMania objsm;
	// Use this for initialization
	void Start () {
        objsm = GameObject.Find("scriptObject").GetComponent<StuntMania>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Only an object tagged "smcar" clears the level; other colliders are ignored.
        if (other.tag == "smcar")
        {
            other.gameObject.SetActive(false);
            objsm.levelClear();
        }
    }
    void OnTriggerExit(Collider other)
    {

    }
}
