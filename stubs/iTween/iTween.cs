// Stand-in for the iTween animation package: MoveTo (with the one easing the game asks for),
// ShakePosition, Pause and Resume. A tween is a script on its object, advanced by the frames: it
// waits its delay, does nothing while paused, and goes when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutCubic }

    private static readonly System.Random random = new System.Random();

    public bool isPaused;
    public float delay;
    private float time;
    private float elapsed;
    private bool shake;
    private Vector3 from;
    private Vector3 to;
    private Vector3 amount;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = Begin(target, args);
        tween.to = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), Convert.ToSingle(args["z"]));
    }

    // Shakes by up to amount on each axis, less and less until time is up, then puts it back.
    public static void ShakePosition(GameObject target, Hashtable args)
    {
        iTween tween = Begin(target, args);
        tween.shake = true;
        tween.amount = (Vector3)args["amount"];
    }

    public static void Pause(GameObject target)
    {
        iTween tween = target.GetComponent<iTween>();
        if (tween)
        {
            tween.isPaused = true;
        }
    }

    public static void Resume(GameObject target)
    {
        iTween tween = target.GetComponent<iTween>();
        if (tween)
        {
            tween.isPaused = false;
        }
    }

    private static iTween Begin(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.time = Convert.ToSingle(args["time"]);
        tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
        return tween;
    }

    void Update()
    {
        if (isPaused)
        {
            return;
        }
        if (delay > 0)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (elapsed == 0)
        {
            from = transform.position;
        }
        elapsed += Time.deltaTime;
        float t = Mathf.Clamp01(elapsed / time);
        if (shake)
        {
            Vector3 offset = new Vector3(amount.x * Random(), amount.y * Random(), amount.z * Random());
            transform.position = t < 1 ? from + offset * (1 - t) : from;
        }
        else
        {
            transform.position = Vector3.Lerp(from, to, 1 - (1 - t) * (1 - t) * (1 - t));
        }
        if (t >= 1)
        {
            Destroy(this);
        }
    }

    private static float Random()
    {
        return (float)(random.NextDouble() * 2 - 1);
    }
}
