// Stand-in for the host framework's utility library (Melmedex.Utilities): list helpers, file
// system helpers, configuration, feature flags, colours and collections. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Melmedex.Utilities
{
    /// <summary>
    /// Supplies small list, file, configuration, feature-flag, colour and collection helpers over
    /// LINQ and System.IO. File copies and moves first create the target's folder and do nothing
    /// when source and target resolve to the same full path. The two-argument overloads pass Fail,
    /// so an existing target makes File.Copy or File.Move throw; every other policy overwrites it,
    /// and a move deletes the old target first. Directory moves and copies call those file methods
    /// for each file, recursing into subfolders when asked, and return the destination paths, or an
    /// empty list when the source folder is missing. Feature lookups return a new state with
    /// IsEnabled false, GetTempFileName ignores its argument, and the read-only dictionary passes
    /// reads to the wrapped dictionary and throws NotSupportedException on every write.
    /// </summary>
    public static class ListOperations
    {
        public static List<T> Create<T>(params T[] items)
        {
            return new List<T>(items);
        }

        public static T First<T>(IEnumerable<T> items)
        {
            return items.First();
        }

        public static T TryFirst<T>(IEnumerable<T> items)
        {
            return items == null ? default(T) : items.FirstOrDefault();
        }

        public static bool IsEmpty<T>(IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        public static bool Contains<T>(T item, IEnumerable<T> items)
        {
            return items != null && items.Contains(item);
        }
    }

    /// <summary>What a copy or move does when the target file exists.</summary>
    /// <summary>What a copy or move does with a file already at the target; the default overwrites it.</summary>
    public enum DuplicateFileResolvePolicy
    {
        Overwrite,
        Fail,
        AlwaysOverwrite,
        Replace,
    }

    public static class FileSystem
    {
        public static void CopyFile(string source, string target)
        {
            CopyFile(source, target, DuplicateFileResolvePolicy.Fail);
        }

        public static void CopyFile(string source, string target, DuplicateFileResolvePolicy policy)
        {
            if (Path.GetFullPath(source) == Path.GetFullPath(target))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            File.Copy(source, target, policy != DuplicateFileResolvePolicy.Fail);
        }

        public static void MoveFile(string source, string target)
        {
            MoveFile(source, target, DuplicateFileResolvePolicy.Fail);
        }

        public static void MoveFile(string source, string target, DuplicateFileResolvePolicy policy)
        {
            if (Path.GetFullPath(source) == Path.GetFullPath(target))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
            if (File.Exists(target) && policy != DuplicateFileResolvePolicy.Fail)
            {
                File.Delete(target);
            }
            File.Move(source, target);
        }

        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo target, bool recursive, DuplicateFileResolvePolicy policy)
        {
            MoveOrCopy(source.FullName, target.FullName, recursive, policy, false);
        }

        /// <summary>Moves a directory's files, or copies them where a move is not possible; returns the new paths.</summary>
        public static List<string> MoveOrCopyDirectory(string source, string target, bool recursive, DuplicateFileResolvePolicy policy)
        {
            return MoveOrCopy(source, target, recursive, policy, true);
        }

        private static List<string> MoveOrCopy(string source, string target, bool recursive, DuplicateFileResolvePolicy policy, bool move)
        {
            var result = new List<string>();
            if (!Directory.Exists(source))
            {
                return result;
            }
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                var destination = Path.Combine(target, Path.GetFileName(file));
                if (move)
                {
                    MoveFile(file, destination, policy);
                }
                else
                {
                    CopyFile(file, destination, policy);
                }
                result.Add(destination);
            }
            if (recursive)
            {
                foreach (var directory in Directory.GetDirectories(source))
                {
                    result.AddRange(MoveOrCopy(directory, Path.Combine(target, Path.GetFileName(directory)), true, policy, move));
                }
            }
            return result;
        }
    }

    /// <summary>The host's installation settings, read from the environment.</summary>
    public class ApplicationConfiguration
    {
        public static ApplicationConfiguration DefaultConfiguration { get; } = new ApplicationConfiguration();

        public string AwpRootEnvironmentVariableValue
        {
            get { return Environment.GetEnvironmentVariable("AWP_ROOT") ?? AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string GetTempFileName(bool keep)
        {
            return Path.GetTempFileName();
        }
    }

    public class FeatureState
    {
        public bool IsEnabled { get; set; }
    }

    /// <summary>Feature flags; the stand-in switches none on, so every feature is off.</summary>
    public class Features
    {
        public static Features Current { get; } = new Features();

        public void LoadFeaturesFromAssembly(Assembly assembly, string resourceName)
        {
        }

        public FeatureState GetFeatureState(string name)
        {
            return new FeatureState();
        }
    }

    [Serializable]
    public class Color
    {
        public Color(int red, int green, int blue) : this(red, green, blue, 255)
        {
        }

        public Color(float red, float green, float blue, float alpha)
            : this((int)Math.Round(red * 255), (int)Math.Round(green * 255), (int)Math.Round(blue * 255), (int)Math.Round(alpha * 255))
        {
        }

        public Color(int red, int green, int blue, int alpha)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = alpha;
        }

        public int Red { get; }
        public int Green { get; }
        public int Blue { get; }
        public int Alpha { get; }
        public float RedF { get { return Red / 255f; } }
        public float GreenF { get { return Green / 255f; } }
        public float BlueF { get { return Blue / 255f; } }

        public override string ToString()
        {
            return "rgb(" + Red + "," + Green + "," + Blue + ")";
        }
    }

    /// <summary>One instance per type.</summary>
    public static class Singleton<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }
}

namespace Melmedex.Utilities.Collections
{
    /// <summary>A dictionary that can be read but not changed.</summary>
    public class ReadOnlyDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly IDictionary<TKey, TValue> _items;

        public ReadOnlyDictionary(IDictionary<TKey, TValue> items)
        {
            _items = items;
        }

        public int Count { get { return _items.Count; } }
        public bool IsReadOnly { get { return true; } }
        public ICollection<TKey> Keys { get { return _items.Keys; } }
        public ICollection<TValue> Values { get { return _items.Values; } }

        public TValue this[TKey key]
        {
            get { return _items[key]; }
            set { throw new NotSupportedException("The dictionary is read-only."); }
        }

        public bool ContainsKey(TKey key)
        {
            return _items.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _items.TryGetValue(key, out value);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public void Add(TKey key, TValue value) { throw new NotSupportedException("The dictionary is read-only."); }
        public bool Remove(TKey key) { throw new NotSupportedException("The dictionary is read-only."); }
        public void Add(KeyValuePair<TKey, TValue> item) { throw new NotSupportedException("The dictionary is read-only."); }
        public void Clear() { throw new NotSupportedException("The dictionary is read-only."); }
        public bool Remove(KeyValuePair<TKey, TValue> item) { throw new NotSupportedException("The dictionary is read-only."); }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Set<T> : HashSet<T>
    {
        public Set()
        {
        }

        public Set(IEnumerable<T> items) : base(items)
        {
        }
    }
}
