// Blank placeholder prefabs, handed out as the Unity player hands out assets (through the engine stand-in's
// Resources.provider hook): prefabs are engine assets and are not in the sources. A GameObject asked by name holds
// the component the code expects of it: for a window, the WindowBase whose WndID the window registers give that
// name; else the MonoBehaviour named like it (underscores aside); else the one that the code naming the prefab, or
// the method asking for it, takes from it (for an abstract one, its kind whose name ends as the prefab's); else nothing. Around it goes what that component's own code takes of its
// object, read from its IL: the components it gets of itself; the children it finds by path, with the component it
// gets of them there or through the field, property or local it keeps them in (a path formatted from a number gives
// children 1 to 4, a game's players); and blank children for its null serialized references, at every level (the project's
// serialized references make no loop).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using RenneRa.Window;
using UnityEngine;
using Object = UnityEngine.Object;

public static class PlaceholderPrefabs
{
	const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
	static readonly Assembly project = typeof(WindowBase).Assembly;
	static Dictionary<string, Type> byName;
	static Type[] types;
	// Children that the code finds by names it builds or compares, which no call names as a path.
	static readonly string[] dice = { "Rotate_Dummy/Bip_01/DiceHolder_1", "Rotate_Dummy/Bip_02/DiceHolder_2" };
	static readonly Dictionary<Type, string[]> named = new Dictionary<Type, string[]>
	{
		{ typeof(GameMoneyStack), new[] { "MoneyTie_Stack/Money" } },
		{ typeof(GamePlayerModel), new[] { "AttachPos/ATTACHPOS_TURNMARK", "AttachPos/ATTACHPOS_FX", "AttachPos/ATTACHPOS_BUFF" } },
		{ typeof(GameDiceAnimator_Double), dice }, { typeof(GameDiceAnimator_Double_Lobby), dice }, { typeof(GameDiceAnimator_Single), dice },
		{ typeof(BlockBase), new[] { "PLAYER", "BUILDING", "MULTIPLE", "PASSIVE", "FX", "BUFF", "TAXMONEY_UI", "ICON" }.Select(n => "ATTACHPOS_" + n).ToArray() },
	};
	// Parts of a prefab that no code makes or finds by name, touched on the board: a child holding each (a player's card
	// holder holds the SM card slot, which it takes of its children, and the star card bundle).
	static readonly Dictionary<Type, Type[]> pieces = new Dictionary<Type, Type[]>
	{
		{ typeof(MapObject_PlayerCard), new[] { typeof(MapObject_SMCard), typeof(MapObject_StarCardBundle) } },
	};
	// Clips of the dice's rolling animation, which the dice animators take from their Animation (face up in brackets).
	static readonly Dictionary<Type, string> clips = new Dictionary<Type, string>
	{
		{ typeof(GameDiceAnimator_Single), "Rolling (1)" }, { typeof(GameDiceAnimator_Double), "Rolling (1)(2)" }, { typeof(GameDiceAnimator_Double_Lobby), "Rolling (1)(2)" },
	};
	// Holders whose children the code takes one by one, keyed by an enum field set on each child in the editor: one child per value.
	static readonly Dictionary<Type, Tuple<string, Type, string>[]> parts = new Dictionary<Type, Tuple<string, Type, string>[]>
	{
		{ typeof(UI_Window_GameOperation_MoveMoney_New), new[] { Tuple.Create("GameMoneyStacks", typeof(GameMoneyStack), "AmountType"),
			Tuple.Create("MoneyPileHolder", typeof(UIComponent_GameOperation_MoveMoneyWindow_MoneyPile), "BoardPos") } },
	};
	// Block prefabs (MapFactory's names by block type, with their _L/_R and _Dummy forms): the code takes them as BlockBase.
	static readonly Dictionary<string, Type> blocks = new Dictionary<string, Type>
	{
		{ "Start", typeof(BlockStartPos) }, { "ConcertHall", typeof(BlockNation) }, { "SMCard", typeof(BlockSMCard) }, { "SMCard_CEO", typeof(BlockSMCard) },
		{ "SMCard_Lucky", typeof(BlockSMCard) }, { "SMCard_Unlucky", typeof(BlockSMCard) }, { "Studio", typeof(BlockStudio) }, { "Award", typeof(BlockAward) },
		{ "Resort", typeof(BlockVacationSpot) }, { "Airplane", typeof(BlockAirplane) }, { "Tax", typeof(BlockTax) }, { "MiniGame", typeof(BlockMiniGame) },
		{ "Global_TV_Station", typeof(BlockGlobalTVStation) },
	};
	// UILinker's children by name prefix, for the linked objects the code takes directly.
	static readonly Dictionary<string, Tuple<string, Type>> linked = new Dictionary<string, Tuple<string, Type>>
	{
		{ "GetLinked_Text", Tuple.Create("#", typeof(UnityEngine.UI.Text)) }, { "GetLinked_Image", Tuple.Create("@", typeof(UnityEngine.UI.Image)) },
		{ "GetLinked_MoneyText", Tuple.Create("$", typeof(UIComponent_MoneyText)) }, { "GetLinkedSwitchObject", Tuple.Create("^", (Type)null) },
	};
	static readonly Dictionary<string, List<object>> taken = new Dictionary<string, List<object>>();
	// IL opcodes by value, to walk a method's body; and what each method hands a linker (Names).
	static readonly Dictionary<short, OpCode> opcodes = typeof(OpCodes).GetFields().Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);
	static readonly Dictionary<MethodBase, List<(int, string, string)>> names = new Dictionary<MethodBase, List<(int, string, string)>>();
	// Components the code takes of the object of a component of the project's it holds (`window.gameObject.GetComponent<T>()`).
	static readonly Dictionary<Type, List<object>> takenOf = new Dictionary<Type, List<object>>();
	// Prefabs in serialized fields that the code copies through a local it picks them into: the component it takes of the copy.
	static readonly Dictionary<Type, Tuple<string[], Type>> copied = new Dictionary<Type, Tuple<string[], Type>>
	{
		{ typeof(UI_Window_RelatedStore_Getting_Goods), Tuple.Create(new[] { "Prefab_Gold", "Prefab_Gem" }, typeof(GraphicComponent_PaticleMoveTarget)) },
	};

	public static Object Provide(string _path, Type _type)
	{
		if (_type != typeof(GameObject))
			return null;
		GameObject prefab = Node(Path.GetFileName(_path), null);
		if (Types().TryGetValue(Key(prefab.name), out Type type) || null != (type = Caller(prefab.name)))
			Hold(prefab, type, int.MaxValue);
		// A prefab that the code keeps in a field and copies: the components it takes of the copies.
		if (taken.TryGetValue(prefab.name, out var gets))
			gets.ForEach(g => Add(prefab, g));
		if (null != type && clips.TryGetValue(type, out string clip))
			prefab.GetComponent<Animation>().AddClip(new AnimationClip { name = clip }, clip);
		// A player's card holder stands at the board corner its name ends with (set on each prefab in the editor).
		if (prefab.GetComponent<MapObject_PlayerCard>() is MapObject_PlayerCard card)
			card.BoardPos = (GameDefine.BoardPosition)Enum.Parse(typeof(GameDefine.BoardPosition), prefab.name.Substring(prefab.name.LastIndexOf('_') + 1));
		return prefab;
	}

	static void Hold(GameObject _go, Type _type, int _depth)
	{
		Component main = _go.AddComponent(_type);
		Refs(_go);
		if (takenOf.TryGetValue(_type, out var gets))
			gets.ForEach(g => Add(_go, g));
		var refs = new Dictionary<string, GameObject>();
		for (Type t = _type; 0 < _depth && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(ALL).Where(f => !f.IsStatic && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
				&& (typeof(Component).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(GameObject)) && !f.FieldType.IsAbstract && null == f.GetValue(main) as Object))
			{
				GameObject child = refs[f.Name] = Node(f.Name, _go.transform);
				if (f.FieldType.Assembly == project)
					Hold(child, f.FieldType, _depth - 1);
				f.SetValue(main, f.FieldType == typeof(GameObject) ? child : (object)(child.GetComponents<Component>().FirstOrDefault(f.FieldType.IsInstanceOfType) ?? Blank(child, f.FieldType)));
			}
		// A list or an array of a component of the project's: for a base, a child per kind, in the order of the enum each kind gives
		// its base; an array of one kind, four children (tabs, slots).
		for (Type t = _type; 0 < _depth && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(ALL).Where(f => !f.IsStatic && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && (f.FieldType.IsArray
				|| f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) && 0 == ((f.GetValue(main) as System.Collections.IList)?.Count ?? 0)))
			{
				Type item = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
				PropertyInfo key = item.GetProperties().FirstOrDefault(p => p.PropertyType.IsEnum);
				var kinds = types.Where(k => k.BaseType == item && item.Assembly == project).OrderBy(k => null == key ? 0 : Convert.ToInt64(key.GetValue(Activator.CreateInstance(k, true)))).ToList();
				if (0 == kinds.Count && f.FieldType.IsArray && types.Contains(item))
					kinds.AddRange(Enumerable.Repeat(item, 4));
				var items = f.FieldType.IsArray ? Array.CreateInstance(item, kinds.Count) : (System.Collections.IList)(f.GetValue(main) ?? Activator.CreateInstance(f.FieldType));
				for (int i = 0; i < kinds.Count; i++)
				{
					GameObject child = Node(f.Name, _go.transform);
					Hold(child, kinds[i], _depth - 1);
					Component c = child.GetComponents<Component>().First(kinds[i].IsInstanceOfType);
					if (f.FieldType.IsArray)
						items[i] = c;
					else
						items.Add(c);
				}
				if (0 < kinds.Count)
					f.SetValue(main, items);
			}
		for (Type t = _type; t != typeof(MonoBehaviour); t = t.BaseType)
			if (named.TryGetValue(t, out string[] paths))
				Array.ForEach(paths, p => Child(_go, p));
		if (pieces.TryGetValue(_type, out Type[] pieceKinds))
			Array.ForEach(pieceKinds, k => Add(Child(_go, k.Name), k));
		if (copied.TryGetValue(_type, out var copy))
			Array.ForEach(copy.Item1, f => Add(refs[f], copy.Item2));
		foreach (var part in parts.TryGetValue(_type, out var list) ? list : new Tuple<string, Type, string>[0])
		{
			FieldInfo key = part.Item2.GetField(part.Item3);
			foreach (object value in Enum.GetValues(key.FieldType))
			{
				GameObject child = Child(_go, part.Item1 + "/" + value);
				Hold(child, part.Item2, 0);
				key.SetValue(child.GetComponents<Component>().First(part.Item2.IsInstanceOfType), value);
			}
		}
		var own = new List<Type>();
		for (Type t = _type; t != typeof(MonoBehaviour); t = t.BaseType)
			own.AddRange(t.GetNestedTypes(BindingFlags.NonPublic).Append(t));
		var setters = new List<Tuple<string, Type, Type>>();
		foreach (MethodBase method in Methods(own))
		foreach (var (il, at) in Code(new[] { method }))
		{
			var e = at.ToList();
			var locals = new Dictionary<int, List<GameObject>>();
			var strings = new Dictionary<int, IEnumerable<string>>();
			// The names `string.Format(pattern, value)` gives: the strings that the value's local holds, else a number 1 to 4 (a game's players).
			Func<string, int, IEnumerable<string>> formatted = (p, l) => (strings.TryGetValue(l, out var v) ? v : Enumerable.Range(1, 4).Select(n => n.ToString())).Select(v => p.Replace("{0}", v));
			for (int j = 0; j < e.Count; j++)
			{
				object before = j > 0 && e[j - 1].Key == e[j].Key - 5 ? e[j - 1].Value : null;
				// The strings a local holds: the literals stored into it (or branched to its store, `done ? "None" : "Active"`), the names of
				// a `string.Format("Slot0{0}", n)` stored into it, the literals of the project's method whose string it stores (`GetBoardPosTag(pos)`).
				int to = e[j].Key + 5, into = Local(il, to < il.Length && 0x2B == il[to] ? to + 2 + (sbyte)il[to + 1] : to, true);
				MethodInfo call = e[j].Value as MethodInfo;
				if (0 <= into && (e[j].Value is string || call?.ReturnType == typeof(string) && (call.Name == "Format" ? 0 < j && (e[j - 1].Value as string)?.Contains("{0}") == true : call.DeclaringType.Assembly == project)))
					strings[into] = (strings.TryGetValue(into, out var known) ? known : new string[0]).Concat(e[j].Value is string literal ? new[] { literal }
						: call.Name == "Format" ? formatted((string)e[j - 1].Value, Local(il, e[j].Key, false)) : Code(new[] { call }).SelectMany(c => c.Item2.Values).OfType<string>()).ToList();
				// A linked toggle object, `ToggleLinkedObject(linker, name, tag)` or `ActiveInHierarchy(linker, name, tag)`, name and tag literals or locals:
				// the child "*name_{tag}" for each they hold; a GameObject field named after the tag (EmptySlot for State_{Empty}) is that child.
				if (e[j].Value is MethodInfo toggle && (toggle.DeclaringType == typeof(Helper_Linker) && 3 == toggle.GetParameters().Length && (toggle.Name == "ToggleLinkedObject" || toggle.Name == "ActiveInHierarchy")
					|| toggle.DeclaringType == typeof(UILinker) && (toggle.Name == "ToggleLinkedObject" || toggle.Name == "CheckToggleObject")))
				{
					int from = before is string ? e[j - 1].Key : e[j].Key - (0x11 == il[e[j].Key - 2] && 3 < il[e[j].Key - 1] ? 2 : 1);
					foreach (string tag in before is string tagLiteral ? new[] { tagLiteral } : strings.TryGetValue(Local(il, e[j].Key, false), out var tags) ? tags : new string[0])
					foreach (string name in e.FirstOrDefault(n => n.Key == from - 5).Value is string nameLiteral ? new[] { nameLiteral } : strings.TryGetValue(Local(il, from, false), out var names) ? names : new string[0])
					{
						string child = "*" + name + "_{" + tag + "}";
						GameObject same = refs.Where(r => r.Key.StartsWith(tag) && r.Value.name == r.Key && r.Value.transform.parent == _go.transform
							&& own.Any(t => t.GetField(r.Key, ALL)?.FieldType == typeof(GameObject))).Select(r => r.Value).FirstOrDefault();
						if (typeof(UIDataSetter).IsAssignableFrom(method.DeclaringType))
							setters.Add(Tuple.Create(child, (Type)null, method.DeclaringType));
						else
							Child(_go, null == same ? child : same.name = child);
					}
				}
				// A method of another class's handed this object's linker (`userInfo.SetNickName(Linker, nick)`): the names it hands that linker.
				if (e[j].Value is MethodInfo given && given.DeclaringType.Assembly == project && !own.Contains(given.DeclaringType) && given.GetParameters().Any(p => p.ParameterType == typeof(UILinker)))
					Names(given).Where(n => null != n.Item2 && linked.ContainsKey(n.Item3)).ToList().ForEach(n => Add(Child(_go, linked[n.Item3].Item1 + n.Item2), linked[n.Item3].Item2));
				string held = Member(before, "get");
				if (IsGet(e[j].Value) && null != held && refs.ContainsKey(held))
					Add(refs[held], e[j].Value);
				else if (IsGet(e[j].Value) && null == before && locals.TryGetValue(Local(il, e[j].Key, false), out List<GameObject> local))
					local.ForEach(l => Add(l, e[j].Value));
				else if ((e[j].Value as MethodInfo)?.Name == "get_gameObject" && null == before && locals.TryGetValue(Local(il, e[j].Key, false), out local) && 0 <= Local(il, e[j].Key + 5, true))
					locals[Local(il, e[j].Key + 5, true)] = local;
				else if ((e[j].Value as MethodInfo)?.Name == "Instantiate" && null != held && refs.ContainsKey(held) && 0 <= Local(il, e[j].Key + 5, true))
					locals[Local(il, e[j].Key + 5, true)] = new List<GameObject> { refs[held] };
				else if (IsGet(e[j].Value) && (0 < e[j].Key && 0x02 == il[e[j].Key - 1] || (before as FieldInfo)?.Name == "<>4__this"))
				{
					Add(_go, e[j].Value);
					// `field = GetComponent<T>()`: the field holds the object itself.
					if (j + 1 < e.Count && e[j + 1].Key == e[j].Key + 5 && null != Member(e[j + 1].Value, "set"))
						refs[Member(e[j + 1].Value, "set")] = _go;
				}
				// A linked object's name: a literal, a pattern formatted in the call, or a local right after the linker field (`SetActiveLinkedGO(Linker, mark, on)`).
				else if ((e[j].Value is string link ? (link.Contains("{0}") && j + 1 < e.Count && (e[j + 1].Value as MethodInfo)?.Name == "Format" ? formatted(link, Local(il, e[j + 1].Key, false)) : new[] { link })
					: e[j].Value is FieldInfo linker && typeof(UILinker).IsAssignableFrom(linker.FieldType) && strings.TryGetValue(Local(il, e[j].Key + (0x11 == il[e[j].Key + 5] ? 7 : 6), false), out var localNames) ? localNames : null) is IEnumerable<string> links
					&& linked.TryGetValue(j + 1 < e.Count && e[j + 1].Value is MethodInfo g && g.DeclaringType == typeof(UILinker) && linked.ContainsKey(g.Name) ? g.Name : Helper(il, e, j, method), out var kind))
					foreach (string linkName in links)
						if (typeof(UIDataSetter).IsAssignableFrom(method.DeclaringType))
							setters.Add(Tuple.Create(kind.Item1 + linkName, kind.Item2, method.DeclaringType));
						else
							Add(Child(_go, kind.Item1 + linkName), kind.Item2);
				else if (e[j].Value is string path && ((before as MethodInfo)?.Name == "get_transform" || null != held && refs.ContainsKey(held)))
				{
					// `field.transform.Find(path)`: the path lies under that field's object.
					if (null == held && 1 < j && e[j - 2].Key == e[j - 1].Key - 5)
						held = Member(e[j - 2].Value, "get");
					int k = j + 1;
					bool format = path.Contains("{0}") && k < e.Count && (e[k].Value as MethodInfo)?.Name == "Format" && 0 < ++k;
					var nodes = new List<GameObject>();
					if (k < e.Count && e[k].Value is MethodInfo m && m.DeclaringType == typeof(Transform) && m.Name.StartsWith("Find"))
						foreach (string name in format ? Enumerable.Range(1, 4).Select(n => string.Format(path, n)) : new[] { path })
						{
							GameObject node = Child(null != held && refs.ContainsKey(held) ? refs[held] : _go, name);
							nodes.Add(node);
							// A UIDataSetter's target is a child of the object: the path lies under each child too.
							if (typeof(UIDataSetter).IsAssignableFrom(method.DeclaringType))
								setters.Add(Tuple.Create(name, k + 1 < e.Count && IsGet(e[k + 1].Value) ? ((MethodInfo)e[k + 1].Value).GetGenericArguments()[0] : null, method.DeclaringType));
							if (k + 1 < e.Count && IsGet(e[k + 1].Value))
								Add(node, e[k + 1].Value);
							int s = k + 1 < e.Count && (e[k + 1].Value as MethodInfo)?.Name == "get_gameObject" ? k + 2 : k + 1;
							if (s < e.Count && null != Member(e[s].Value, "set"))
								refs[Member(e[s].Value, "set")] = node;
							if (0 <= Local(il, e[s - 1].Key + 5, true))
								locals[Local(il, e[s - 1].Key + 5, true)] = nodes;
							// `setter.LinkToGameObject(transform.Find(path).gameObject)`: the components the setter takes of its target, and the linked
							// objects of the setter's own methods (LinkToGameObject puts its CompLinker on the target).
							if (s < e.Count && (e[s].Value as MethodInfo)?.Name == "LinkToGameObject" && e[j - 2].Value is FieldInfo sf && typeof(UIDataSetter).IsAssignableFrom(sf.FieldType))
							{
								foreach (var (lil, lat) in Code(new[] { sf.FieldType.GetMethod("LinkToGameObject") }))
									foreach (object get in lat.Where(kv => IsGet(kv.Value) && 0x03 == lil[kv.Key - 1]).Select(kv => kv.Value))
										Add(node, get);
								setters.Where(l => l.Item3 == sf.FieldType).ToList().ForEach(l => Add(Child(node, l.Item1), l.Item2));
							}
						}
				}
			}
		}
		Setters(_go, setters);
	}

	// A UIDataSetter links a child of the object (one the code finds by path): its linked objects go under each child.
	static void Setters(GameObject _go, List<Tuple<string, Type, Type>> _linked)
	{
		foreach (Transform child in _go.transform.Cast<Transform>().Where(c => !"#@^$*".Contains(c.name[0])).ToList())
			_linked.ForEach(l => Add(Child(child.gameObject, l.Item1), l.Item2));
	}

	// `Helper_Linker.X(linker, name, ...)`, the linker being this object or a linker field or property: the UILinker getter that X calls.
	// Or a method of the project's, of this class or taking a linker, that hands the name on (`SetPriceText("Cost_Text", "Cost_Text_USD", shop)`,
	// `newMark.Init(Linker, count, "Mail_Number_Text")`): the literals up to the call stand for its last string parameters, each for the getter it ends in.
	static string Helper(byte[] _il, List<KeyValuePair<int, object>> _e, int _j, MethodBase _method)
	{
		bool linker = 0 < _e[_j].Key && 0x02 == _il[_e[_j].Key - 1] && typeof(UILinker).IsAssignableFrom(_method.DeclaringType)
			|| 0 < _j && _e[_j - 1].Key == _e[_j].Key - 5 && typeof(UILinker).IsAssignableFrom((_e[_j - 1].Value as FieldInfo)?.FieldType ?? (_e[_j - 1].Value as MethodInfo)?.ReturnType ?? typeof(void))
			|| _e[_j].Value is FieldInfo l && typeof(UILinker).IsAssignableFrom(l.FieldType);
		Func<MethodInfo, int, string> passed = (m, k) => m.GetParameters().Where(p => p.ParameterType == typeof(string)).Reverse().Skip(_e.Skip(_j + 1).Take(k).Count(kv => kv.Value is string)).Select(p => p.Position + (m.IsStatic ? 0 : 1))
			.Take(1).SelectMany(a => Names(m).Where(n => n.Item1 == a && "" != n.Item3)).Select(n => n.Item3).FirstOrDefault();
		var (call, name) = _e.Skip(_j + 1).Select((kv, k) => (m: kv.Value as MethodInfo, k)).Where(c => null != c.m).Select(c => (c.m, c.m.DeclaringType != typeof(Helper_Linker) && c.m.DeclaringType != typeof(UILinker) && c.m.DeclaringType.Assembly == project
			&& (c.m.DeclaringType.IsAssignableFrom(_method.DeclaringType) || c.m.GetParameters().Any(p => p.ParameterType == typeof(UILinker))) ? passed(c.m, c.k) : null))
			.FirstOrDefault(c => c.m.DeclaringType == typeof(Helper_Linker) || linker && c.m.DeclaringType == typeof(UILinker) || null != c.Item2);
		if (null != call && call.DeclaringType == typeof(UILinker))
			call = Code(new[] { call }).SelectMany(c => c.Item2.Values).OfType<MethodInfo>().FirstOrDefault(m => m.DeclaringType == typeof(UILinker) || m.DeclaringType == typeof(Helper_Linker));
		return name ?? (linker ? Getter(call) : "");
	}

	static string Getter(MethodInfo _call) => null == _call ? "" : _call.Name.Contains("Money") ? "GetLinked_MoneyText" : _call.Name.Contains("Text") ? "GetLinked_Text"
		: _call.Name.Contains("Sprite") || _call.Name.Contains("Image") ? "GetLinked_Image" : _call.Name.Contains("Switch") || _call.Name.Contains("Active") ? "GetLinkedSwitchObject" : "";

	// What a method loads right after a linker (the name it hands that linker), walked instruction by instruction, with the getter
	// that the next Helper_Linker or UILinker call ends in: its arguments by index, and the literals it hands a linker it is given.
	static List<(int, string, string)> Names(MethodBase _m)
	{
		if (names.TryGetValue(_m, out var found))
			return found;
		var (il, at) = Code(new[] { _m }).First();
		var steps = new List<(int, int, Type)>();
		for (int i = 0; i < il.Length; )
		{
			OpCode op = opcodes[0xFE == il[i] ? unchecked((short)(0xFE00 | il[i + 1])) : il[i]];
			int arg = op.Name.StartsWith("ldarg.") ? (op == OpCodes.Ldarg_S ? il[i + 1] : op.Name[6] - '0') : -1;
			steps.Add((i, arg, 0 > arg ? (at.TryGetValue(i, out object o) ? (o as FieldInfo)?.FieldType ?? (o as MethodInfo)?.ReturnType : null)
				: !_m.IsStatic && 0 == arg ? _m.DeclaringType : _m.GetParameters()[arg - (_m.IsStatic ? 0 : 1)].ParameterType));
			i += op.Size + (op.OperandType switch { OperandType.InlineNone => 0, OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1, OperandType.InlineVar => 2,
				OperandType.InlineI8 or OperandType.InlineR => 8, OperandType.InlineSwitch => 4 + 4 * BitConverter.ToInt32(il, i + op.Size), _ => 4 });
		}
		return names[_m] = steps.Skip(1).Zip(steps).Where(s => typeof(UILinker).IsAssignableFrom(s.Second.Item3) && (0 <= s.First.Item2 || at.TryGetValue(s.First.Item1, out object o) && o is string && (_m.IsStatic ? 0 : 1) <= s.Second.Item2))
			.Select(s => (s.First.Item2, at.TryGetValue(s.First.Item1, out object o) ? o as string : null, Getter(at.Where(kv => kv.Key > s.First.Item1).Select(kv => kv.Value as MethodInfo)
				.FirstOrDefault(m => m?.DeclaringType == typeof(Helper_Linker) || m?.DeclaringType == typeof(UILinker))))).ToList();
	}

	// The field or property of the project's own that _code loads ("get") or stores ("set").
	static string Member(object _code, string _access) => _access == "get" && _code is FieldInfo f ? f.Name
		: _access == "set" && _code is Tuple<FieldInfo> t ? t.Item1.Name
		: _code is MethodInfo m && m.DeclaringType.Assembly == project && m.Name.StartsWith(_access + "_") ? m.Name.Substring(4) : null;

	// The local variable stored at _at (stloc), or loaded just before _at (ldloc); -1 if none.
	static int Local(byte[] _il, int _at, bool _store) => _store ? (_at < _il.Length && 0x0A <= _il[_at] && _il[_at] <= 0x0D ? _il[_at] - 0x0A : _at + 1 < _il.Length && 0x13 == _il[_at] ? _il[_at + 1] : -1)
		: _at < 2 ? -1 : 0x11 == _il[_at - 2] && 3 < _il[_at - 1] ? _il[_at - 1] : 0x06 <= _il[_at - 1] && _il[_at - 1] <= 0x09 ? _il[_at - 1] - 0x06 : -1;

	static GameObject Child(GameObject _go, string _path)
	{
		foreach (string part in _path.Split('/'))
			_go = _go.transform.Find(part)?.gameObject ?? Node(part, _go.transform);
		return _go;
	}

	static GameObject Node(string _name, Transform _parent)
	{
		var go = new GameObject(_name);
		go.AddComponent<RectTransform>().SetParent(_parent, false);
		((RectTransform)go.transform).sizeDelta = new Vector2(100, 100);
		return go;
	}

	static bool IsGet(object _call) => _call is MethodInfo g && g.Name == "GetComponent" && g.IsGenericMethod && (g.DeclaringType == typeof(Component) || g.DeclaringType == typeof(GameObject));

	// A component the code takes of an object; one of the project's holds its serialized references (a sub-window's confirm button).
	static void Add(GameObject _go, object _get)
	{
		Type t = _get as Type ?? ((MethodInfo)_get)?.GetGenericArguments()[0];
		if (null != t && !t.IsAbstract && !_go.GetComponents<Component>().Any(t.IsInstanceOfType))
		{
			if (t.Assembly == project)
				Hold(_go, t, 1);
			else
				Blank(_go, t);
		}
	}

	static Component Blank(GameObject _go, Type _type)
	{
		Component c = _go.AddComponent(_type);
		(c as Animation)?.HoldAnyClip();
		Refs(_go);
		return c;
	}

	// Engine components' null RectTransform references (a ScrollRect's content and viewport) get blank children,
	// with the components the code takes of that reference anywhere (`scrollRect.content.GetComponent<T>()`).
	static void Refs(GameObject _go)
	{
		foreach (Component c in _go.GetComponents<Component>().Where(c => c.GetType().Assembly != project))
			foreach (PropertyInfo p in c.GetType().GetProperties().Where(p => p.PropertyType == typeof(RectTransform) && p.CanWrite && null == p.GetValue(c) as Object))
			{
				GameObject node = Node(p.Name, _go.transform);
				p.SetValue(c, node.transform);
				if (taken.TryGetValue(p.GetMethod.DeclaringType + p.GetMethod.Name, out var gets))
					gets.ForEach(g => Add(node, g));
			}
	}

	// The component a GetComponent<T>/LoadComponent<T> call takes: T; Takes keeps it where a prefab can hold it.
	static Type ComponentOf(object _call) => _call is MethodInfo g && g.IsGenericMethod && (g.Name == "GetComponent" || g.Name == "LoadComponent") ? g.GetGenericArguments()[0] : null;

	static Type Takes(object _call) => ComponentOf(_call) is Type t && types.Contains(t) ? t : null;

	// A prefab named by data: the component that the project method asking for it (synchronously) takes.
	static Type Caller(string _name)
	{
		foreach (MethodBase m in new StackTrace().GetFrames().Select(f => f.GetMethod()).Where(m => m?.DeclaringType?.Assembly == project))
			foreach (var (_, at) in Code(new[] { m }))
				foreach (object o in at.Values)
					if ((Takes(o) ?? Kind(o, _name)) is Type kind)
						return kind;
		return null;
	}

	// An abstract component taken: its kind whose name ends as the prefab's does (ChatElement_User: ChatElementUI_User).
	static Type Kind(object _call, string _name) => ComponentOf(_call) is Type t && t.IsAbstract
		? types.FirstOrDefault(k => t.IsAssignableFrom(k) && Key(_name).EndsWith(Key(k.Name.Substring(k.Name.LastIndexOf('_') + 1)))) : null;

	static string Key(string _name) => _name.Replace("_", "").ToLowerInvariant();

	static IEnumerable<MethodBase> Methods(IEnumerable<Type> _types) => _types.SelectMany(t => t.GetMethods(ALL).Concat<MethodBase>(t.GetConstructors(ALL)));

	// Each method body, with what it loads, calls and stores by IL offset: strings, methods, fields (a store as Tuple<FieldInfo>).
	static IEnumerable<(byte[], SortedDictionary<int, object>)> Code(IEnumerable<MethodBase> _methods)
	{
		foreach (MethodBase m in _methods)
		{
			byte[] il = m.GetMethodBody()?.GetILAsByteArray() ?? new byte[0];
			var at = new SortedDictionary<int, object>();
			for (int i = 0; i + 4 < il.Length; i++)
			{
				int token = BitConverter.ToInt32(il, i + 1), table = token >> 24;
				try
				{
					if (0x72 == il[i] && 0x70 == table)
						at[i] = m.Module.ResolveString(token);
					else if ((0x28 == il[i] || 0x6F == il[i]) && (0x06 == table || 0x0A == table || 0x2B == table))
						at[i] = m.Module.ResolveMethod(token);
					else if ((0x7B == il[i] || 0x7D == il[i]) && (0x04 == table || 0x0A == table))
						at[i] = 0x7B == il[i] ? m.Module.ResolveField(token) : (object)Tuple.Create(m.Module.ResolveField(token));
				}
				catch (Exception) { }
			}
			yield return (il, at);
		}
	}

	// Prefab name -> component type, built once.
	static Dictionary<string, Type> Types()
	{
		if (null != byName)
			return byName;
		byName = new Dictionary<string, Type>();
		types = project.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters).ToArray();
		var windows = new Dictionary<WindowID, Type>();
		foreach (Type t in types.Where(t => typeof(WindowBase).IsAssignableFrom(t)))
		{
			try { windows[((WindowBase)Activator.CreateInstance(t, true)).WndID] = t; }
			catch (Exception) { }
		}
		foreach (object factory in new object[] { new WindowOutGameFactory(), new WindowInGameFactory() })
		{
			var register = (WindowRegister)factory.GetType().GetField("WndRegister", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(factory);
			foreach (WindowID id in Enum.GetValues(typeof(WindowID)))
				if (register.HasWindow(id) && windows.ContainsKey(id))
					byName[Key(register.GetWindowPrefab(id))] = windows[id];
		}
		foreach (var b in blocks)
			foreach (string side in new[] { "", "_L", "_R" })
				byName[Key(b.Key + side)] = byName[Key(b.Key + side + "_Dummy")] = b.Value;
		foreach (string corner in Enum.GetNames(typeof(GameDefine.BoardPosition)))
			byName[Key("MapObject_PlayerCard_" + corner)] = typeof(MapObject_PlayerCard);
		foreach (Type t in types)
			if (!byName.ContainsKey(Key(t.Name)))
				byName[Key(t.Name)] = t;
		// The code naming a prefab: the first GetComponent<T>/LoadComponent<T> after the name in the same method.
		var methods = Methods(project.GetTypes()).ToList();
		var code = Code(methods).ToList();
		var loaded = new Dictionary<FieldInfo, string>();
		var creators = new List<Tuple<string, Type>>();
		foreach (var (method, (il, at)) in methods.Zip(code))
		{
			string name = null, prefab = null;
			object last = null;
			foreach (var kv in at)
				if (kv.Value is MethodInfo p && p.DeclaringType.Assembly != project && p.Name.StartsWith("get_") && at.TryGetValue(kv.Key + 5, out object get) && IsGet(get))
				{
					(taken.TryGetValue(p.DeclaringType + p.Name, out var list) ? list : taken[p.DeclaringType + p.Name] = new List<object>()).Add(get);
					Type local = p.Name == "get_gameObject" && 0 <= Local(il, kv.Key, false) ? method.GetMethodBody().LocalVariables[Local(il, kv.Key, false)].LocalType : null;
					if (types.Contains(local))
						(takenOf.TryGetValue(local, out list) ? list : takenOf[local] = new List<object>()).Add(get);
				}
			foreach (object o in at.Values)
			{
				if (o is string s)
					name = s;
				else if (null != name && null != Takes(o))
				{
					if (!byName.ContainsKey(Key(name)))
						byName[Key(name)] = Takes(o);
					name = null;
				}
				// `field = Load("name")`: the prefab that field holds.
				else if (null != name && o is Tuple<FieldInfo> store && (last as MethodInfo)?.Name.StartsWith("Load") == true)
					loaded[store.Item1] = name;
				else if ((o as MethodInfo)?.Name.StartsWith("Load") == true && last is string)
					prefab = name;
				last = o;
			}
			if (null != prefab && method.IsStatic && types.Contains(method.DeclaringType))
				creators.Add(Tuple.Create(prefab, method.DeclaringType));
		}
		// A prefab that a MonoBehaviour's static method (its CreateInstance) loads and no code takes a component of: that MonoBehaviour.
		foreach (var (prefab, creator) in creators.Where(c => !byName.ContainsKey(Key(c.Item1))))
			byName[Key(prefab)] = creator;
		// A prefab held in a field and copied (`Instantiate(field)`): the component the code takes of the copy next.
		foreach (var (_, at) in code)
			foreach (var kv in at.Where(kv => kv.Value is FieldInfo f && loaded.ContainsKey(f) && at.TryGetValue(kv.Key + 5, out object i) && (i as MethodInfo)?.Name == "Instantiate"))
				if (at.Where(g => g.Key > kv.Key).Select(g => g.Value).FirstOrDefault(IsGet) is object get)
					(taken.TryGetValue(loaded[(FieldInfo)kv.Value], out var list) ? list : taken[loaded[(FieldInfo)kv.Value]] = new List<object>()).Add(get);
		return byName;
	}
}
