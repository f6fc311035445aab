// Stand-in for Unity (not Unity): objects, game objects, components, behaviours and transforms.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed;
        string objectName = "";
        public HideFlags hideFlags;

        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null, as in Unity.
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);

        internal Object Copy()
        {
            var c = (Object)MemberwiseClone();
            c.id = ++lastId;
            return c;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Engine.Clone(original, position, rotation);
        public static void Destroy(Object o) => Engine.destroyQueue.Add(o);
        public static void DestroyImmediate(Object o) => Engine.Kill(o);
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object
            => Engine.Live().SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public int layer;
        public bool isPrefab; // host: a prefab stays out of the scene and runs nothing
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active && !value) Engine.Disabling(this);
            active = value;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on && !value) Engine.Disabling(this);
                on = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    // Every rotation turns about z, so a transform keeps its local position and local z angle.
    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        float localAngle;

        // host: sets the parent, keeping the local position and angle
        public Transform parent
        {
            get => parentTransform;
            set
            {
                // Unity's parent setter keeps the world position and rotation instead; here the
                // child keeps its local values, so it moves and turns with its new parent.
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        float ParentAngle => parentTransform is null ? 0 : parentTransform.rotation.angle;

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform is null ? value : new Quaternion(-ParentAngle) * (value - parentTransform.position);
        }
        public Quaternion rotation
        {
            get => new Quaternion(ParentAngle + localAngle);
            set => localAngle = value.angle - ParentAngle;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => new Quaternion(localAngle).eulerAngles; set => localAngle = value.z; }
        public Vector3 up => rotation * new Vector3(0, 1, 0);
    }
}
