// Stand-in for the Unity engine's object model (not the engine): game objects, their components
// and transforms, with only the members that the game's scripts call. Engine.cs runs them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object target)
        {
            Engine.doomed.Add(target);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject kept = target as GameObject ?? ((Component)target).gameObject;
            kept.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { owner = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy)
                Engine.Awaken(this);
        }

        /// <summary>
        /// The first active object of that name. The scenes are not here, so where none is active
        /// the scene is taken to hold a blank placeholder of that name, made now.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? new GameObject(name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.owner = this;
            components.Add(component);
            if (activeInHierarchy)
                Engine.Awaken(this);
            return component;
        }

        /// <summary>
        /// An engine component that the object lacks is added blank, as the scene would hold it; a
        /// game script that it lacks gives null.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            T found = GetComponents<T>().FirstOrDefault();
            if (found == null && !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)))
                found = AddComponent<T>();
            return found;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().Where(c => !c.destroyed).ToArray();
        }

        /// <summary>Calls the method on every script of the object; a coroutine is started.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
            {
                System.Reflection.MethodInfo method = Engine.Method(script.GetType(), methodName);
                if (method == null)
                    continue;
                received = true;
                if (method.ReturnType == typeof(System.Collections.IEnumerator))
                    script.StartCoroutine(methodName);
                else
                    Engine.Call(script, method);
            }
            if (!received)
                Engine.Error("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            System.Reflection.MethodInfo method = Engine.Method(GetType(), methodName);
            if (method == null)
                Engine.Error("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
            else
                Engine.Schedule(this, time, () => Engine.Call(this, method), false);
        }

        public void StartCoroutine(string methodName)
        {
            System.Reflection.MethodInfo method = Engine.Method(GetType(), methodName);
            if (method == null)
                Engine.Error("Coroutine '" + methodName + "' couldn't be started!");
            else
                Engine.Resume(this, Engine.Call(this, method) as System.Collections.IEnumerator);
        }
    }

    /// <summary>No rotation or scale: position is the parent's position plus the local one.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }
}
