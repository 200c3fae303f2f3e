// Stand-in for iTween, an outside package no registry serves: MoveTo moves an object along the
// nodes of a named iTweenPath in the given time, frame by frame, then removes itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using N = System.Numerics;

public class iTween : MonoBehaviour
{
    Vector3[] path;
    float[] lengths;
    float time, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.path = (Vector3[])args["path"];
        tween.lengths = tween.path.Skip(1).Select((node, i) => N.Vector3.Distance(tween.path[i].Num, node.Num)).ToArray();
        // Only the path and time keys are read and the motion is linear, while iTween eases with
        // easeOutExpo by default.
        tween.time = (float)args["time"];
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float left = Math.Min(elapsed / time, 1) * lengths.Sum();
        int at = 0;
        for (; at < lengths.Length - 1 && left > lengths[at]; at++) left -= lengths[at];
        transform.position = Vector3.From(N.Vector3.Lerp(path[at].Num, path[at + 1].Num, lengths[at] > 0 ? left / lengths[at] : 1));
        if (elapsed >= time) gameObject.components.Remove(this);
    }
}

public class iTweenPath : MonoBehaviour
{
    static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
    public string pathName;
    public List<Vector3> nodes = new List<Vector3>();

    void Awake() => paths[pathName.ToLower()] = this;

    public static Vector3[] GetPath(string requestedName) => paths[requestedName.ToLower()].nodes.ToArray();
}
