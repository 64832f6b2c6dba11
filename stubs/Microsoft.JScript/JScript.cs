// Stand-in for the JScript .NET runtime (Microsoft.JScript.dll), which Mono does not ship:
// only the members that src/ calls, binding late by reflection on the object itself.
using System.Reflection;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        public static VsaEngine CreateEngine()
        {
            return new VsaEngine();
        }
    }
}

namespace Microsoft.JScript
{
    public class GlobalScope
    {
        public VsaEngine engine;

        public GlobalScope(GlobalScope parent, VsaEngine engine)
        {
            this.engine = engine;
        }
    }

    public interface INeedEngine
    {
        VsaEngine GetEngine();
        void SetEngine(VsaEngine engine);
    }

    public static class Import
    {
        // Late binding reflects on the object itself, so there is nothing to import.
        public static void JScriptImport(string name, VsaEngine engine)
        {
        }
    }

    public static class Convert
    {
        public static object ToObject(object value, VsaEngine engine)
        {
            return value;
        }

        public static string ToString(object value, bool explicitOK)
        {
            return System.Convert.ToString(value);
        }
    }

    public class LateBinding
    {
        private const BindingFlags Public = BindingFlags.Public | BindingFlags.Instance;
        private string name;
        public object obj;

        public LateBinding(string name)
        {
            this.name = name;
        }

        public void SetValue(object value)
        {
            FieldInfo field = obj.GetType().GetField(name, Public);
            if (field != null) {
                field.SetValue(obj, value);
            } else {
                obj.GetType().GetProperty(name, Public).SetValue(obj, value, null);
            }
        }

        public object Call(object[] arguments, bool construct, bool brackets, VsaEngine engine)
        {
            return obj.GetType().InvokeMember(name, BindingFlags.InvokeMethod | Public, null, obj, arguments);
        }
    }
}
