// Stand-in of the Unity engine's Android bridge (UnityEngine.AndroidJavaClass, AndroidJavaObject,
// AndroidJavaProxy), not Unity's code: there is no Android runtime here, so each call is printed.
// A call that returns an object returns a new one named for the member; a string field returns its name.
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Debug.Log("Android: new " + className + "(" + string.Join(", ", args) + ")");
		}

		protected AndroidJavaObject(string className, bool quiet) { this.className = className; }

		void Print(string member, object[] args)
		{
			Debug.Log("Android: " + className + "." + member + (args == null ? "" : "(" + string.Join(", ", args.Select(a => a is string s ? "\"" + s + "\"" : a)) + ")"));
		}

		T Answer<T>(string member)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + member, true);
			if (typeof(T) == typeof(string)) return (T)(object)member;
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Print(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { Print(methodName, args); return Answer<T>(methodName); }
		public void CallStatic(string methodName, params object[] args) { Print(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { Print(methodName, args); return Answer<T>(methodName); }
		public T GetStatic<T>(string fieldName) { Print(fieldName, null); return Answer<T>(fieldName); }
		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface) { }
	}
}
