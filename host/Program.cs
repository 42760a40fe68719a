using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// The start: dotnet run --project host -- --server HOST:PORT, then one command a line:
/// load PREFAB_PATH | click PATH [METHOD [ARG]] | type PATH TEXT | check PATH |
/// call TYPE.MEMBER [METHOD [ARGS]] | call TYPE.METHOD [ARGS] | frames N | wait SECONDS | show PATH | quit
/// Each command but call runs a frame after it, so a caller's several calls land in one frame.
/// </summary>
public static class Program
{
	const float FRAME = 1f / 30;

	// The previous call's result (@ as an argument), and the host's one instance of each plain class
	static object last;
	static Dictionary<Type, object> kept = new Dictionary<Type, object>();

	public static int Main(string[] args)
	{
		string server = "127.0.0.1:7000";
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--server")
				server = args[i + 1];
		}
		int colon = server.LastIndexOf(':');
		GameStart.Start(server.Substring(0, colon), int.Parse(server.Substring(colon + 1)));
		Console.WriteLine("connected to " + server);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			if (line == "quit")
				break;
			try
			{
				Console.WriteLine(Run(line));
				if (!line.StartsWith("call "))
					Engine.RunFrame(FRAME);
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}
		}
		TcpMsger.Close();
		return 0;
	}

	public static string Run(string line)
	{
		string[] words = line.Split(new char[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] parts = rest.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
		case "load":
			return "loaded " + U3dCmn.GetObjFromPrefab(rest).name;
		case "click":
			return Click(Find(parts[0]), parts.Length > 1 ? parts[1] : null, parts.Length > 2 ? parts[2] : null);
		case "type":
			string[] input = rest.Split(new char[] { ' ' }, 2);
			Find(input[0]).GetComponent<UIInput>().text = input.Length > 1 ? input[1] : "";
			return "typed into " + input[0];
		case "check":
			Find(rest).GetComponent<UICheckbox>().isChecked = true;
			return "checked " + rest;
		case "call":
			return Call(parts);
		case "frames":
			Engine.RunFrames(int.Parse(rest), FRAME);
			return "ran " + rest + " frames";
		case "wait":
			float seconds = float.Parse(rest, CultureInfo.InvariantCulture);
			for (float t = 0; t < seconds; t += FRAME)
			{
				Thread.Sleep((int)(FRAME * 1000));
				Engine.RunFrame(FRAME);
			}
			return "waited " + rest + " s";
		case "show":
			return Engine.Dump(Find(rest));
		}
		throw new ArgumentException("unknown command " + words[0]);
	}

	static GameObject Find(string path)
	{
		GameObject obj = Engine.FindPath(path);
		if (obj == null)
			throw new ArgumentException("no object " + path);
		return obj;
	}

	// An NGUI click: the listener's onClick, else METHOD (or OnClick) sent to the object
	static string Click(GameObject obj, string method, string arg)
	{
		UIEventListener listener = obj.GetComponent<UIEventListener>();
		if (method == null && listener != null && listener.onClick != null)
			listener.onClick(obj);
		else
			obj.SendMessage(method ?? "OnClick", arg);
		return "clicked " + obj.name;
	}

	// TYPE.MEMBER METHOD ARGS: a member, then a method on it (or on TYPE when MEMBER is a method);
	// without METHOD, the member's value with its public fields. An instance member runs on the
	// live TYPE component, or on the host's one instance of a plain class.
	static string Call(string[] parts)
	{
		int dot = parts[0].LastIndexOf('.');
		Type type = FindType(dot < 0 ? parts[0] : parts[0].Substring(0, dot));
		string member = dot < 0 ? null : parts[0].Substring(dot + 1);
		object target = null;
		string method = parts.Length > 1 ? parts[1] : null;
		int first_arg = 2;
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		MethodInfo info = member == null ? null : type.GetMethod(member, flags);
		if (info != null)
		{
			target = info.IsStatic ? null : Instance(type);
			method = member;
			first_arg = 1;
		}
		else if (member != null)
		{
			FieldInfo field = type.GetField(member, flags);
			PropertyInfo prop = field == null ? type.GetProperty(member, flags) : null;
			object owner = (field != null ? field.IsStatic : prop.GetGetMethod(true).IsStatic) ? null : Instance(type);
			target = field != null ? field.GetValue(owner) : prop.GetValue(owner);
			if (method == null)
				return Describe(last = target);
			type = target.GetType();
		}
		if (info == null)
			info = type.GetMethod(method, flags);
		ParameterInfo[] ps = info.GetParameters();
		object[] values = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++)
		{
			string text = first_arg + i < parts.Length ? parts[first_arg + i] : null;
			values[i] = text == null ? (ps[i].HasDefaultValue ? ps[i].DefaultValue : null) : Arg(text, ps[i].ParameterType);
		}
		last = info.Invoke(target, values);
		return "called " + method + (info.ReturnType == typeof(void) ? "" : ": " + Describe(last));
	}

	static object Instance(Type type)
	{
		if (typeof(Component).IsAssignableFrom(type))
			return UnityEngine.Object.FindObjectOfType(type);
		if (!kept.ContainsKey(type))
			kept[type] = Activator.CreateInstance(type, true);
		return kept[type];
	}

	// @ for the previous call's result, hex for bytes, A,B,... for a struct's fields in order
	static object Arg(string text, Type type)
	{
		if (text == "@")
			return last;
		if (type == typeof(byte[]))
			return Convert.FromHexString(text);
		if (type.IsEnum)
			return Enum.Parse(type, text);
		if (!type.IsValueType || Type.GetTypeCode(type) != TypeCode.Object)
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		object value = Activator.CreateInstance(type);
		FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
		string[] items = text.Split(',');
		for (int i = 0; i < items.Length; i++)
			fields[i].SetValue(value, Arg(items[i], fields[i].FieldType));
		return value;
	}

	static Type FindType(string name)
	{
		foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
		{
			foreach (Type t in asm.GetTypes())
			{
				if (t.FullName == name || t.Name == name)
					return t;
			}
		}
		throw new ArgumentException("no type " + name);
	}

	static string Describe(object value)
	{
		if (value is byte[])
			return Convert.ToHexString((byte[])value);
		if (value is IList)
		{
			string items = value.GetType().Name + " of " + ((IList)value).Count;
			foreach (object item in (IList)value)
				items += "\n  " + Describe(item).Replace("\n", "\n  ");
			return items;
		}
		if (value == null || value.GetType().IsPrimitive || value is string || value is UnityEngine.Object)
			return value == null ? "null" : value.ToString();
		string text = value.GetType().Name;
		foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object v = field.GetValue(value);
			text += "\n  " + field.Name + " = " + (v is byte[] ? DataConvert.BytesToStr((byte[])v) : v);
		}
		return text;
	}
}
