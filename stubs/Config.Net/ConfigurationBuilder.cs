// Stand-in for the Config.Net package (not served here): ConfigurationBuilder<T>().UseJsonFile(path).Build() gives an
// object of the interface T over a JSON file. Every get reads the file (a missing key gives the property's
// [DefaultValue]); every set writes it and raises PropertyChanged with the property's name when the value changes.
// Interface-typed items of a collection property are read the same way from the array's objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Config.Net
{
    public class ConfigurationBuilder<T> where T : class
    {
        private string path;

        public ConfigurationBuilder<T> UseJsonFile(string path)
        {
            this.path = path;
            return this;
        }

        public T Build()
        {
            return (T)JsonSection.Create(typeof(T), () => JObject.Parse(File.ReadAllText(path)), json => File.WriteAllText(path, json.ToString(Formatting.Indented)));
        }
    }

    internal class JsonSection : IInterceptor
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        private readonly Type type;
        private readonly Func<JObject> read;
        private readonly Action<JObject> write;
        private PropertyChangedEventHandler propertyChanged;

        private JsonSection(Type type, Func<JObject> read, Action<JObject> write)
        {
            this.type = type;
            this.read = read;
            this.write = write;
        }

        internal static object Create(Type type, Func<JObject> read, Action<JObject> write)
        {
            return Generator.CreateInterfaceProxyWithoutTarget(type, new JsonSection(type, read, write));
        }

        public void Intercept(IInvocation invocation)
        {
            string name = invocation.Method.Name;
            if (name == "add_PropertyChanged")
            {
                propertyChanged += (PropertyChangedEventHandler)invocation.Arguments[0];
            }
            else if (name == "remove_PropertyChanged")
            {
                propertyChanged -= (PropertyChangedEventHandler)invocation.Arguments[0];
            }
            else if (name.StartsWith("get_"))
            {
                invocation.ReturnValue = Get(Property(name.Substring(4)));
            }
            else if (name.StartsWith("set_"))
            {
                Set(Property(name.Substring(4)), invocation.Arguments[0], invocation.Proxy);
            }
        }

        private PropertyInfo Property(string name)
        {
            return new[] { type }.Concat(type.GetInterfaces()).Select(t => t.GetProperty(name)).First(p => p != null);
        }

        private object Get(PropertyInfo property)
        {
            JToken token = read()[property.Name];
            Type type = property.PropertyType;
            if (token == null || token.Type == JTokenType.Null)
            {
                // For a missing key this stub reads only System.ComponentModel's DefaultValue
                // attribute. It ignores Config.Net's Option attribute, whose DefaultValue and
                // Alias the real library applies.
                var attribute = property.GetCustomAttribute<DefaultValueAttribute>();
                return attribute != null ? attribute.Value : type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            Type item = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? type.GetGenericArguments()[0] : null;
            if (item != null && item.IsInterface)
            {
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (JObject element in token.OfType<JObject>())
                {
                    list.Add(Create(item, () => element, json => { }));
                }
                return list;
            }
            return token.ToObject(type);
        }

        private void Set(PropertyInfo property, object value, object sender)
        {
            bool changed = !Equals(Get(property), value);
            JObject json = read();
            json[property.Name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            write(json);
            if (changed)
            {
                propertyChanged?.Invoke(sender, new PropertyChangedEventArgs(property.Name));
            }
        }
    }
}
