// Stand-in for the Unity engine: components and the built-in ones the scripts use.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;
    }

    /// <summary>Start, Update and OnTrigger*2D are found by name and called by the frame loop.</summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        /// <summary>Starts the behaviour's iterator method of that name.</summary>
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));

        /// <summary>Drops the behaviour's waiting routines made by the iterator method of that name.</summary>
        public void StopCoroutine(string methodName) => Engine.StopCoroutine(this, methodName);
    }

    /// <summary>Play records the sound under its object's name, so the start can show it.</summary>
    public class AudioSource : Component
    {
        public void Play() => Engine.Played.Add(gameObject.name);
    }

    /// <summary>Play records the clip's name; playing is the last clip played.</summary>
    public class Animation : Component
    {
        public string playing;

        public void Play(string animation) => playing = animation;
    }

    /// <summary>A 2D trigger box of the given size around its object's position.</summary>
    public class Collider2D : Component
    {
        public Vector3 size;
    }
}
