// Stand-in for Unity's Android Java bridge: no device. An object keeps the calls made on it, a
// static field reads as its class and field name, and startActivity prints the intent it is handed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            string value = className + "." + fieldName;
            return (T)(typeof(T) == typeof(string) ? value : (object)new AndroidJavaObject(value));
        }

        /// <summary>Setters hand back the object itself, as Intent's do.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            if (methodName == "startActivity") Console.WriteLine("activity started: " + args[0]);
        }

        public override string ToString()
        {
            return className + calls.Aggregate("", (s, c) => s + " " + c.method + "(" + string.Join(", ", c.args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
