// Stand-in for the Unity engine (UnityEngine): the bridge to Java classes. There is no Java here,
// so a Java class is a C# stand-in class of the same full name in this assembly (stubs/), and
// CallStatic and GetStatic reach its static methods and fields.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly Type type;

        public AndroidJavaObject(string className, params object[] args)
        {
            type = typeof(AndroidJavaObject).Assembly.GetType(className);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }

        public T GetStatic<T>(string fieldName) { return (T)type.GetField(fieldName).GetValue(null); }

        object Invoke(string methodName, object[] args)
        {
            return type.GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length).Invoke(null, args);
        }
    }
}
