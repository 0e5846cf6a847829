/*
 * Main-menu touch handling: Start subscribes both handlers to the touch events of every collider
 * in btnColliders, and the handlers act on the touched collider's name, loading the GamePlay scene
 * when the one named game is pressed.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public ObserverCollider[] btnColliders;
	// Use this for initialization
	void Start () {
        foreach (ObserverCollider btn in btnColliders) {
            btn.TouchDown += new ObserverColliderTouchEventHandler(processButtonsDown);
            btn.TouchUp += new ObserverColliderTouchEventHandler(processButtonsUp);
        }
           
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void processButtonsUp(ObserverTouch hitinfo)
    {
        string key = hitinfo.TouchCollider.name;
        if (key == "btnAcce")
        {

        }
    }

    public void processButtonsDown(ObserverTouch hitinfo)
    {
        string key = hitinfo.TouchCollider.name;
        if (key == "game")
        {
            Application.LoadLevel("GamePlay");

        }
    }
}
