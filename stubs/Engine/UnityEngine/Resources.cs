// Stand-in of UnityEngine.Resources: text assets from the Resources folder; prefabs are not written, so a
// prefab path gives a placeholder (the script of that name, its engine-typed public fields filled).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		// The folder of text resources (the project's Resources/).
		public static string Root;

		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Type> scripts = new Dictionary<string, Type>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string last = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))
			{
				string text = ReadText(path);
				if (text != null)
				{
					TextAsset asset = new TextAsset(text);
					asset.name = last;
					return asset;
				}
				if (systemTypeInstance == typeof(TextAsset))
				{
					return null;
				}
			}
			if (systemTypeInstance == typeof(AudioClip))
			{
				AudioClip clip = new AudioClip();
				clip.name = last;
				return clip;
			}
			GameObject prefab;
			if (!prefabs.TryGetValue(path, out prefab) || prefab == null)
			{
				prefab = new GameObject(last, true);
				prefab.placeholder = true;
				Type script = FindScript(last);
				if (script != null)
				{
					prefab.AddComponent(script);
				}
				prefabs[path] = prefab;
			}
			if (typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				return prefab.GetComponent(systemTypeInstance);
			}
			return prefab;
		}

		static string ReadText(string path)
		{
			if (Root == null)
			{
				return null;
			}
			foreach (string file in new string[] { path, path + ".txt", path + ".tsv" })
			{
				string full = Path.Combine(Root, file);
				if (File.Exists(full))
				{
					return File.ReadAllText(full);
				}
			}
			return null;
		}

		// The MonoBehaviour class of that name in any loaded assembly.
		static Type FindScript(string name)
		{
			Type found;
			if (scripts.TryGetValue(name, out found))
			{
				return found;
			}
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t != null && t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
					{
						scripts[name] = t;
						return t;
					}
				}
			}
			return null;
		}

		// A placeholder's script: each null public field of a GameObject or engine/NGUI/tk2d component type,
		// declared by the game's own class, gets the child of the field's name (made if missing).
		internal static void FillFields(Component c)
		{
			Assembly engine = typeof(Object).Assembly;
			for (Type t = c.GetType(); t != null && t.Assembly != engine; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					Type ft = f.FieldType;
					if (ft.Assembly != engine || !(ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
						|| f.GetValue(c) != null)
					{
						continue;
					}
					Transform child = c.transform.FindDirect(f.Name);
					if (child == null)
					{
						child = c.transform.AddPlaceholderChild(f.Name);
					}
					object value;
					if (ft == typeof(GameObject))
					{
						value = child.gameObject;
					}
					else
					{
						value = child.gameObject.GetComponent(ft);
					}
					f.SetValue(c, value);
				}
			}
		}
	}
}
