// Stands in for the Unity engine: components, MonoBehaviour's messages and coroutines, and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Calls a method of this component's class, public or private, that takes no arguments.
        internal bool Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            return method != null;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double time;
        }

        // Components added since the last frame: they get Awake and Start at the start of the next one.
        internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();

        // Runs to the first yield now; the rest advances after Update, in RunFrame.
        public void StartCoroutine(IEnumerator routine)
        {
            Advance(new Routine { owner = this, steps = routine });
        }

        static void Advance(Routine routine)
        {
            routines.Remove(routine);
            if (routine.steps.MoveNext())
            {
                routine.frame = Time.frameCount;
                routine.time = Time.now;
                routines.Add(routine);
            }
        }

        // WaitForSeconds waits its seconds of frame time; anything else (null, a WWW, which is done at
        // once) waits for the next frame.
        static bool Ready(Routine routine)
        {
            if (routine.steps.Current is WaitForSeconds wait)
            {
                return Time.now >= routine.time + wait.seconds;
            }
            return Time.frameCount > routine.frame;
        }

        internal static void RunFrame()
        {
            List<MonoBehaviour> waking = starting.FindAll(b => b.gameObject.inScene && b.gameObject.activeSelf);
            starting.RemoveAll(waking.Contains);
            waking.ForEach(b => b.Call("Awake"));
            waking.FindAll(b => b.gameObject.inScene).ForEach(b => b.Call("Start"));

            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (gameObject.inScene && gameObject.activeSelf && component is MonoBehaviour behaviour && !starting.Contains(behaviour))
                    {
                        behaviour.Call("Update");
                    }
                }
            }

            routines.RemoveAll(r => !r.owner.gameObject.inScene);
            foreach (Routine routine in routines.ToArray())
            {
                if (Ready(routine))
                {
                    Advance(routine);
                }
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        // A parent does not move its children here.
        public Transform parent { get; set; }

        // Degrees from 0 to 360, as Unity reads them off the rotation.
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        // Turns the transform to look along the value, with no roll.
        public Vector3 forward
        {
            set
            {
                Vector3 f = value.normalized;
                rotation = Quaternion.Euler(-(float)(Math.Asin(Math.Clamp(f.y, -1, 1)) * 180 / Math.PI), (float)(Math.Atan2(f.x, f.z) * 180 / Math.PI), 0);
            }
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }
    }
}
