using System;
using System.Reflection;

namespace MPDisplay.Utils
{
    /// <summary>
    /// Calls into assemblies that are loaded by file at run time. Each call gives the default when
    /// anything is missing or fails.
    /// </summary>
    public static class MPD_DynaInvoke
    {
        public static T InvokeObjectMethod<T>(string assemblyFile, string typeName, string methodName, object[] args, T defaultValue)
        {
            try
            {
                foreach (Type _type in Assembly.LoadFrom(assemblyFile).GetTypes())
                {
                    if (_type.Name == typeName || _type.FullName == typeName)
                    {
                        return (T)_type.GetMethod(methodName).Invoke(Activator.CreateInstance(_type), args);
                    }
                }
            }
            catch { }
            return defaultValue;
        }

        public static T GetPropertyValue<T>(object obj, string propertyName, T defaultValue)
        {
            try
            {
                return (T)obj.GetType().GetProperty(propertyName).GetValue(obj, null);
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
