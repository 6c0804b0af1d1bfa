// Stand-in for the Realm database package (not served here): a small object store kept in a JSON
// file, with the members WristBall calls. Objects handed out are the stored ones, so changes made
// inside Write are saved with the store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Realms.Schema;

namespace Realms
{
    public abstract class RealmObject
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    public class RealmConfiguration
    {
        public string DatabasePath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "default.realm");
        public ulong SchemaVersion { get; set; }
    }

    public class Realm
    {
        private static readonly Dictionary<string, Realm> Open = new Dictionary<string, Realm>();

        private readonly string _path;
        private readonly Dictionary<Type, IList> _objects = new Dictionary<Type, IList>();

        private Realm(string path)
        {
            _path = path;
            if (!File.Exists(path)) return;
            var saved = JObject.Parse(File.ReadAllText(path));
            foreach (var type in RealmSchema.Types)
            {
                var list = ObjectsOf(type);
                foreach (var item in saved[type.FullName] ?? new JArray())
                {
                    list.Add(item.ToObject(type));
                }
            }
        }

        /// <summary>One store per database file, read from the file when first opened.</summary>
        public static Realm GetInstance(RealmConfiguration config)
        {
            lock (Open)
            {
                if (!Open.TryGetValue(config.DatabasePath, out var realm))
                {
                    Open[config.DatabasePath] = realm = new Realm(config.DatabasePath);
                }
                return realm;
            }
        }

        /// <summary>Forgets every open store, as the end of the process does.</summary>
        public static void CloseAll()
        {
            lock (Open) Open.Clear();
        }

        public IQueryable<T> All<T>() where T : RealmObject
        {
            lock (_objects) return ObjectsOf(typeof(T)).Cast<T>().ToList().AsQueryable();
        }

        public T Add<T>(T obj) where T : RealmObject
        {
            var type = obj.GetType();
            if (!RealmSchema.Types.Contains(type))
            {
                throw new ArgumentException($"{type.Name} is not in the schema");
            }
            var key = type.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
            lock (_objects)
            {
                var list = ObjectsOf(type);
                if (key != null && list.Cast<object>().Any(o => Equals(key.GetValue(o), key.GetValue(obj))))
                {
                    throw new InvalidOperationException($"{type.Name} with {key.Name} {key.GetValue(obj)} already exists");
                }
                list.Add(obj);
            }
            return obj;
        }

        public void RemoveAll<T>() where T : RealmObject
        {
            lock (_objects) ObjectsOf(typeof(T)).Clear();
        }

        /// <summary>Runs the action, then saves the store; an action that throws saves nothing.</summary>
        public void Write(Action action)
        {
            lock (_objects)
            {
                action();
                var saved = new JObject();
                foreach (var pair in _objects)
                {
                    saved[pair.Key.FullName] = JArray.FromObject(pair.Value);
                }
                File.WriteAllText(_path, saved.ToString(Formatting.Indented));
            }
        }

        private IList ObjectsOf(Type type)
        {
            if (!_objects.TryGetValue(type, out var list))
            {
                _objects[type] = list = new List<object>();
            }
            return list;
        }
    }
}

namespace Realms.Schema
{
    public static class RealmSchema
    {
        internal static readonly HashSet<Type> Types = new HashSet<Type>();

        /// <summary>Registers the types that may be stored.</summary>
        public static void AddDefaultTypes(IEnumerable<Type> types)
        {
            foreach (var type in types)
            {
                Types.Add(type);
            }
        }
    }
}
