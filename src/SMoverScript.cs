/*
 * Trigger volume that disables any object entering it; when the object is tagged smcar, it also
 * reports a failed level to StuntMania on scriptObject.
 */
using UnityEngine;

public class SMoverScript : MonoBehaviour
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
        if (other.tag == "smcar")
        {
            other.gameObject.SetActive(false);
            objsm.levelFail();
        }
        other.gameObject.SetActive(false);
    }
    void OnTriggerExit(Collider other)
    {

    }
}
