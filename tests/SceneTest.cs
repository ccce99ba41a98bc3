using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with a new GameManager, does the scene's part (objects,
/// serialized fields, clicks and contacts) and reads what the scripts log. A script that throws on
/// the way fails the test.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Console.SetOut(console);
    }

    protected string Log => console.ToString();

    public void Dispose() => Assert.DoesNotContain("Exception", Log);

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static T Add<T>(string name) where T : Component => Find(name).AddComponent<T>();

    protected static SpriteRenderer Sprite(string name) => Find(name).GetComponent<SpriteRenderer>();

    protected static Vector3 At(string name) => Find(name).transform.position;

    protected static void Click(string name) => Find(name).SendMessage("OnMouseDown");

    /// <summary>The object named first is touched by the other's collider.</summary>
    protected static void Touch(string name, string other) => Find(name).SendMessage("OnTriggerEnter", Find(other).GetComponent<Collider>());

    protected static GameObject[] Hidden(string name, int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = new GameObject(name + i);
            objects[i].SetActive(false);
        }
        return objects;
    }

    protected static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);
}
