// Stand-in for the Unity engine's Android Java bridge: no Java runs here. A static field read
// gives an object standing for the Java value; a static call prints the class, method and arguments.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string javaName;

        internal AndroidJavaObject(string javaName)
        {
            this.javaName = javaName;
        }

        public override string ToString() => javaName;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(javaName + "." + fieldName);

        public void CallStatic(string methodName, params object[] args)
        {
            Player.Print($"[java] {javaName}.{methodName}({string.Join(", ", args)})");
        }
    }
}
