// Blank placeholder prefabs, handed out as the Unity player hands out assets (through the engine stand-in's
// Resources.provider hook): prefabs are engine assets and are not in the sources. A GameObject asked by name
// holds the component the code expects of it: a window prefab, the WindowBase whose WndID the window
// registers give that prefab name; another prefab, the MonoBehaviour named like it; else nothing. Its null
// serialized references to components or objects get blank children of their type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using RenneRa.Window;
using UnityEngine;
using Object = UnityEngine.Object;

public static class PlaceholderPrefabs
{
	static Dictionary<string, Type> byName;

	public static Object Provide(string _path, Type _type)
	{
		if (_type != typeof(GameObject))
			return null;
		string name = Path.GetFileName(_path);
		var prefab = new GameObject(name);
		if (Types().TryGetValue(name, out Type type))
		{
			Component main = prefab.AddComponent(type);
			foreach (FieldInfo f in Serialized(type).Where(f => null == f.GetValue(main) as Object && !f.FieldType.IsAbstract))
				f.SetValue(main, Blank(f, prefab.transform));
		}
		return prefab;
	}

	static Object Blank(FieldInfo _field, Transform _parent)
	{
		var child = new GameObject(_field.Name);
		child.transform.SetParent(_parent, false);
		if (_field.FieldType == typeof(GameObject))
			return child;
		return child.AddComponent(_field.FieldType);
	}

	static IEnumerable<FieldInfo> Serialized(Type _type)
	{
		for (Type t = _type; t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized
					&& (typeof(Component).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(GameObject)))
					yield return f;
	}

	// Prefab name -> component type, built once: the window registers' prefab names by WndID, then the behaviours' own names.
	static Dictionary<string, Type> Types()
	{
		if (null != byName)
			return byName;
		byName = new Dictionary<string, Type>();
		Type[] types = typeof(WindowBase).Assembly.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters).ToArray();
		var windows = new Dictionary<WindowID, Type>();
		foreach (Type t in types.Where(t => typeof(WindowBase).IsAssignableFrom(t)))
		{
			try { var id0=((WindowBase)Activator.CreateInstance(t, true)).WndID; if (windows.ContainsKey(id0)) Console.WriteLine("DUP "+id0+" "+windows[id0]+" "+t); windows[id0] = t; }
			catch (Exception) { }
		}
		foreach (object factory in new object[] { new WindowOutGameFactory(), new WindowInGameFactory() })
		{
			var register = (WindowRegister)factory.GetType().GetField("WndRegister", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(factory);
			foreach (WindowID id in Enum.GetValues(typeof(WindowID)))
				if (register.HasWindow(id) && windows.ContainsKey(id))
					byName[register.GetWindowPrefab(id)] = windows[id];
		}
		foreach (Type t in types)
			if (!byName.ContainsKey(t.Name))
				byName[t.Name] = t;
		return byName;
	}
}
