// Stand-in for the Unity engine: the base of every engine object, with Instantiate and Destroy.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies a GameObject with all its components and their field values; a field that points
        /// at the original or one of its components points at the copy's.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            var copies = new Dictionary<Object, Object> { [source] = copy };
            copy.components.Clear();
            foreach (var component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copies[component] = clone;
                copy.components.Add(clone);
            }
            foreach (var clone in copy.components)
                for (var type = clone.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(clone) is Object value && copies.TryGetValue(value, out var mapped))
                            field.SetValue(clone, mapped);
            copy.transform = copy.GetComponent<Transform>();
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>The first component of that type on an active object of the running scene.</summary>
        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Objects.Where(o => o.active).SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        /// <summary>Takes the object out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy((GameObject)obj);
        }
    }
}
