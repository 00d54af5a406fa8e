// Small working replacement of the iTween tween library: MoveTo and RotateTo run real, linear
// tweens over the engine's simulated time, one iTween component on the moved object per tween.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable args;
    bool rotating, running;
    float launched;
    Vector3 from;

    /// <summary>Pairs keys and values.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>Keys: position, time, delay, islocal, oncomplete, oncompletetarget.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    /// <summary>As MoveTo, with rotation (Euler angles) in place of position.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, args, true);
    }

    static void Launch(GameObject target, Hashtable args, bool rotating)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.rotating = rotating;
        tween.launched = Time.time;
    }

    float Number(string key)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : 0f;
    }

    bool Local
    {
        get { return args.Contains("islocal") && (bool)args["islocal"]; }
    }

    Vector3 Value
    {
        get { return rotating ? transform.localEulerAngles : Local ? transform.localPosition : transform.position; }
        set
        {
            if (rotating)
                transform.localEulerAngles = value;
            else if (Local)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    /// <summary>
    /// After the delay it starts from where the object is then, replacing the running tween of the
    /// same kind; on arrival it sends oncomplete to oncompletetarget (default: the moved object).
    /// </summary>
    void Update()
    {
        float age = Time.time - launched - Number("delay");
        if (age < -0.0001f)
            return;
        if (!running)
        {
            foreach (iTween other in gameObject.GetComponents<iTween>())
                if (other.running && other.rotating == rotating)
                {
                    other.running = other.enabled = false;
                    Destroy(other);
                }
            running = true;
            from = Value;
        }
        float time = Number("time");
        float part = time <= 0f ? 1f : Math.Min(1f, age / time + 0.0001f);
        Vector3 to = (Vector3)args[rotating ? "rotation" : "position"];
        Value = part >= 1f ? to : from + (to - from) * part;
        if (part < 1f)
            return;
        running = enabled = false;
        Destroy(this);
        if (args.Contains("oncomplete"))
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
    }
}
