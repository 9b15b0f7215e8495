// Small working replacement for iTween, an outside animation script: ShakePosition, the one member
// the game calls. For args "time" seconds (1 if absent) it moves the target by random amounts within
// the "x", "y" and "z" given, each frame, then puts it back where it was.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 home;

    Vector3 amount;

    float until;

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        iTween shake = target.GetComponent<iTween>();
        if (shake == null)
        {
            shake = target.AddComponent<iTween>();
            shake.home = target.transform.position;
        }
        shake.amount = new Vector3(Amount(args, "x"), Amount(args, "y"), Amount(args, "z"));
        shake.until = Time.time + (args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1);
    }

    static float Amount(Hashtable args, string axis)
    {
        return args.ContainsKey(axis) ? System.Convert.ToSingle(args[axis]) : 0;
    }

    public virtual void Update()
    {
        if (Time.time >= until)
        {
            transform.position = home;
            Destroy(this);
            return;
        }
        transform.position = home + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
    }
}
