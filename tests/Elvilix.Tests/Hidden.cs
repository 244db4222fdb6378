using System;
using System.Reflection;

namespace Elvilix.Tests
{
    /// <summary>
    /// The program's own fields and methods that its screens keep to themselves, reached by name
    /// on the object's class or the classes it derives from.
    /// </summary>
    public static class Hidden
    {
        private const BindingFlags Declared = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static |
            BindingFlags.DeclaredOnly;

        public static object Get(object target, string name)
        {
            return Field(target, name).GetValue(target);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        /// <summary>
        /// A text set on an enum field is read as the name of its value.
        /// </summary>
        public static void Set(object target, string name, object value)
        {
            var field = Field(target, name);
            field.SetValue(target, value is string && field.FieldType.IsEnum ? Enum.Parse(field.FieldType, (string)value) : value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(name, Declared);
                if (method != null)
                    return method.Invoke(target, args);
            }
            throw new MissingMethodException(name);
        }

        private static FieldInfo Field(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Declared);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }
    }
}
