// Stand-in for Unity's bridge to the Android plug-ins: there is no device, so each call is logged with its
// class, member and arguments.

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			Debug.Log ("Android " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return (T)(object)new AndroidJavaObject (className);
		}

		public T GetStatic<T> (string fieldName)
		{
			Debug.Log ("Android " + className + "." + fieldName);
			return (T)(object)new AndroidJavaObject (className);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
