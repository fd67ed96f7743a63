// Stand-in for part of the Unity engine's API, not the engine: objects, components and transforms,
// only the members that src/ calls, written from the engine's documented behaviour. The host side
// (building scenes, running frames) is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>False for null and for a destroyed object.</summary>
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xGone = !x, yGone = !y;
            if (xGone || yGone) return xGone && yGone;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && !this;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static void Destroy(Object obj)
        {
            if (obj) Host.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject owner = target as GameObject ?? ((Component)target).gameObject;
            owner.transform.root.gameObject.kept = true;
        }

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here; passing a component throws
            // InvalidCastException. Unity clones the component's whole game object and returns the
            // matching component of the copy.
            return ((GameObject)original).Clone(null);
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public T GetComponent<T>() where T : Component
        {
            return owner.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return owner.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled here only stores the flag. Unity also sends OnEnable or OnDisable to the
        /// behaviour when the value changes.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }

        /// <summary>Stops this behaviour's coroutines only.</summary>
        public void StopAllCoroutines()
        {
            Host.StopCoroutines(this);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool selfActive = true;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        /// <summary>A new object in the loaded scene.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            if (inScene) Host.objects.Add(this);
        }

        /// <summary>The object's own flag; it takes part only while its parents are active too.</summary>
        public bool active
        {
            get { return selfActive; }
            set
            {
                selfActive = value;
                if (!value) Host.StopCoroutines(this);
            }
        }

        internal bool activeInHierarchy
        {
            get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(state);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            return Attach((Component)Activator.CreateInstance(type, true));
        }

        Component Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        /// <summary>
        /// Calls methodName on every behaviour of this object and its children; a receiver with no
        /// parameter is called without the value, one that returns IEnumerator runs as a coroutine.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter)
        {
            Host.Deliver("BroadcastMessage", transform.Hierarchy().Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>()), methodName, parameter);
        }

        public static GameObject Find(string name)
        {
            // Matches the object's name only. In Unity a name containing '/' is also read as a
            // path through the hierarchy, which this stub does not do.
            return Host.objects.FirstOrDefault(o => o && o.name == name && o.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag simply yields an empty array here. Unity throws an exception for a
            // tag that is not defined in its tag list.
            return Host.objects.Where(o => o && o.tag == tag && o.activeInHierarchy).ToArray();
        }

        /// <summary>A copy of this object with its children and its components' field values.</summary>
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.selfActive = selfActive;
            copy.tag = tag;
            foreach (Component component in components.Where(c => !(c is Transform) && !c.destroyed))
            {
                // MemberwiseClone is shallow, so a field that points at another object or
                // component inside the copied hierarchy still points at the original. Unity's
                // Instantiate redirects such references to the matching copies.
                Component part = (Component)component.Copy();
                if (part is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.Attach(part);
            }
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        internal Quaternion localRotation = Quaternion.identity;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Only world position and rotation are restored after reparenting; localScale is
                // left unchanged. Unity also adjusts localScale so that the world scale stays as
                // close as it can.
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        internal IEnumerable<Transform> Hierarchy()
        {
            return new[] { this }.Concat(children.ToArray().SelectMany(c => c.Hierarchy()));
        }

        internal Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPosition;
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
            }
            set
            {
                if (parentTransform == null) localPosition = value;
                else localPosition = Vector3.Unscale(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale);
            }
        }

        /// <summary>Normalised when it is set.</summary>
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : Quaternion.Multiply(parentTransform.rotation, localRotation); }
            set
            {
                Quaternion unit = value.Normalized();
                localRotation = parentTransform == null ? unit : Quaternion.Multiply(Quaternion.Inverse(parentTransform.rotation), unit);
            }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(eulerAngles);
            if (relativeTo == Space.World) rotation = Quaternion.Multiply(turn, rotation);
            else localRotation = Quaternion.Multiply(localRotation, turn).Normalized();
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }
    }
}
