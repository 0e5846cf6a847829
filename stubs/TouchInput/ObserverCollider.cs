// Stand-in for the 2D touch package: a button is an object with a Collider and an ObserverCollider,
// whose TouchDown and TouchUp events carry the touched Collider. The host touches the buttons.
using UnityEngine;

public delegate void ObserverColliderTouchEventHandler(ObserverTouch hitinfo);

public class ObserverTouch
{
    public Collider TouchCollider;
}

public class ObserverCollider : MonoBehaviour
{
    public event ObserverColliderTouchEventHandler TouchDown;
    public event ObserverColliderTouchEventHandler TouchUp;

    // A touch reaches the button only while its object is shown.
    public void Touch(bool down)
    {
        ObserverColliderTouchEventHandler handlers = down ? TouchDown : TouchUp;
        if (gameObject && gameObject.activeInHierarchy && handlers != null)
        {
            handlers(new ObserverTouch { TouchCollider = GetComponent<Collider>() });
        }
    }
}
