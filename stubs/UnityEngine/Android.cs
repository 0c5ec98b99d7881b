// Stand-in for the Unity engine (the host, not rebuilt): the Android bridge. There is no Android
// runtime here: a Java object records each call for the host to read, and the host calls a proxy
// the way Java would.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>Each call made on the Java object: the method's name and its arguments.</summary>
        public readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();

        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(new KeyValuePair<string, object[]>(methodName, args));
        }
    }

    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }

        /// <summary>What Java does on a call through the interface: runs the method of that name.</summary>
        public virtual object Invoke(string methodName, object[] args)
        {
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.Name == methodName && method.GetParameters().Length == args.Length)
                {
                    return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
            throw new System.MissingMethodException(GetType().Name, methodName);
        }
    }
}
