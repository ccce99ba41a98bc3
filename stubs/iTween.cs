// Replacement for the iTween tween library (iTween, iTween.EaseType, iTweenPath), written from
// this game's calls: tweens of position (also along a path), scale and rotation, each a component
// that the frame loop updates, with the hash keys, eases, loops and oncomplete that the game uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only these nine eases exist here, where iTween has many more; an easetype string that names
    /// none of them leaves the tween on easeOutExpo.
    /// </summary>
    public enum EaseType { linear, easeInCubic, easeOutQuad, easeOutExpo, easeInBack, easeOutBack, easeInBounce, easeOutBounce, easeInOutBounce }

    enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    Vector3 from, to;
    Vector3[] path;
    float time, elapsed;
    EaseType ease = EaseType.easeOutExpo;
    LoopType loop;

    /// <summary>Keys are taken whatever their case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i].ToString().ToLower()] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move");

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");

    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, "rotateby");

    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, "shake");

    /// <summary>Ends all of the object's tweens, with no oncomplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.components.OfType<iTween>().ToList())
        {
            tween.End();
        }
    }

    static void Launch(GameObject target, Hashtable args, string kind)
    {
        // A new tween of the same kind replaces the running one.
        foreach (var old in target.components.OfType<iTween>().Where(t => t.Property == PropertyOf(kind)).ToList())
        {
            old.End();
        }
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.from = tween.Value;
        var given = new Vector3(Axis(args, "x", tween.from.x), Axis(args, "y", tween.from.y), Axis(args, "z", tween.from.z));
        var amount = new Vector3(Axis(args, "x", 0), Axis(args, "y", 0), Axis(args, "z", 0));
        tween.to = kind == "rotateby" ? tween.from + amount : kind == "shake" ? amount : given;
        if (kind == "rotate")
        {
            // Each angle turns the short way round.
            tween.to = tween.from + new Vector3(Turn(tween.from.x, given.x), Turn(tween.from.y, given.y), Turn(tween.from.z, given.z));
        }
        tween.path = args["path"] as Vector3[];
        if (tween.path != null)
        {
            tween.path = new[] { tween.from }.Concat(tween.path).ToArray();
        }
        float distance = tween.path != null ? Length(tween.path) : (tween.to - tween.from).magnitude;
        // Keys that iTween reads, such as delay, islocal, onstart, onupdate and oncompleteparams,
        // are ignored here.
        tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : args.Contains("speed") ? distance / Convert.ToSingle(args["speed"]) : 1;
        if (args["easetype"] is EaseType ease || Enum.TryParse(args["easetype"]?.ToString(), true, out ease))
        {
            tween.ease = ease;
        }
        Enum.TryParse(args["looptype"]?.ToString(), true, out tween.loop);
    }

    static float Axis(Hashtable args, string axis, float otherwise) => args.Contains(axis) ? Convert.ToSingle(args[axis]) : otherwise;

    static float Turn(float from, float to) => ((to - from) % 360 + 540) % 360 - 180;

    static string PropertyOf(string kind) => kind == "move" || kind == "scale" ? kind : "rotate";

    static float Length(Vector3[] points) => Enumerable.Range(1, points.Length - 1).Sum(i => (points[i] - points[i - 1]).magnitude);

    string Property => PropertyOf(kind);

    Vector3 Value
    {
        get => Property == "move" ? transform.position : Property == "scale" ? transform.localScale : transform.eulerAngles;
        set
        {
            if (Property == "move")
            {
                transform.position = value;
            }
            else if (Property == "scale")
            {
                transform.localScale = value;
            }
            else
            {
                transform.eulerAngles = value;
            }
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float done = time > 0 ? Math.Min(elapsed / time, 1) : 1;
        float eased = done == 1 ? 1 : Ease(ease, done);
        if (kind == "shake")
        {
            // iTween shakes by random offsets that shrink over time; this stub swings along a sine
            // wave that shrinks instead.
            Value = from + to * ((1 - done) * (float)Math.Sin(elapsed * 50));
        }
        else
        {
            Value = path != null ? Along(path, eased) : done == 1 ? to : from + (to - from) * eased;
        }
        if (done < 1)
        {
            return;
        }
        elapsed = 0;
        if (loop == LoopType.pingPong)
        {
            (from, to) = (to, from);
            path = path?.Reverse().ToArray();
        }
        else if (loop == LoopType.none)
        {
            End();
            var target = args["oncompletetarget"] as GameObject ?? gameObject;
            if (args["oncomplete"] is string method)
            {
                target.SendMessage(method);
            }
        }
    }

    void End()
    {
        enabled = false;
        Destroy(this);
    }

    /// <summary>
    /// iTween runs a path as a smooth curve through its nodes; here the object moves along straight
    /// legs between them at even speed.
    /// </summary>
    static Vector3 Along(Vector3[] points, float part)
    {
        float left = Math.Clamp(part, 0, 1) * Length(points);
        for (int i = 1; i < points.Length; i++)
        {
            var leg = points[i] - points[i - 1];
            if (left <= leg.magnitude && leg.magnitude > 0)
            {
                return points[i - 1] + leg * (left / leg.magnitude);
            }
            left -= leg.magnitude;
        }
        return points[points.Length - 1];
    }

    static float Ease(EaseType ease, float t)
    {
        const float back = 1.70158f;
        switch (ease)
        {
            case EaseType.linear:
                return t;
            case EaseType.easeInCubic:
                return t * t * t;
            case EaseType.easeOutQuad:
                return 1 - (1 - t) * (1 - t);
            case EaseType.easeInBack:
                return t * t * ((back + 1) * t - back);
            case EaseType.easeOutBack:
                t -= 1;
                return t * t * ((back + 1) * t + back) + 1;
            case EaseType.easeOutBounce:
                return Bounce(t);
            case EaseType.easeInBounce:
                return 1 - Bounce(1 - t);
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
            default:
                return 1 - (float)Math.Pow(2, -10 * t);
        }
    }

    static float Bounce(float t)
    {
        if (t < 1 / 2.75f)
        {
            return 7.5625f * t * t;
        }
        if (t < 2 / 2.75f)
        {
            t -= 1.5f / 2.75f;
            return 7.5625f * t * t + 0.75f;
        }
        if (t < 2.5f / 2.75f)
        {
            t -= 2.25f / 2.75f;
            return 7.5625f * t * t + 0.9375f;
        }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }
}

/// <summary>A path laid in the scene: its name and nodes.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>The nodes of the enabled path of that name, or null.</summary>
    public static Vector3[] GetPath(string requestedName) =>
        Engine.objects.SelectMany(o => o.components).OfType<iTweenPath>().FirstOrDefault(p => p.enabled && p.pathName == requestedName)?.nodes.ToArray();
}
