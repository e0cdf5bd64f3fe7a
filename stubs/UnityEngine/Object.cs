// Stand-in for Unity (UnityEngine): Unity is the host and is not rebuilt. One scene, whose live
// objects are the GameObjects made and not destroyed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();

        public virtual string name { get; set; }

        public static T FindObjectOfType<T>() where T : Object
        {
            return live.SelectMany(go => new Object[] { go }.Concat(go.components)).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Nothing to do: there is one scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// A GameObject goes with its components; a component leaves its GameObject.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
                live.Remove(go);
            else
                ((Component)obj).gameObject.components.Remove((Component)obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }

    public class MonoBehaviour : Component
    {
    }
}
