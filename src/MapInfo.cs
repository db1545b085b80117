using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// Board layout read by MapInfoXml: the background, every block by id and the map objects by
/// prefab name, each with its position, e.g. &lt;Block ID="1000" X="-3.5" Y="2"/&gt;.
/// </summary>
public class MapInfo
{
	public class BlockPlaceInfo
	{
		public int BlockID;
		public Vector2 Pos;

		public void LoadElement(XmlNode node)
		{
			BlockID = int.Parse(MapInfo.ReadAttr(node, "ID"), CultureInfo.InvariantCulture);
			Pos = MapInfo.ReadPos(node);
		}

		public void SaveElement(XmlDocument document, XmlElement parent)
		{
			XmlElement e = MapInfo.MakeElement(document, parent, "Block", Pos);
			e.SetAttribute("ID", BlockID.ToString(CultureInfo.InvariantCulture));
		}
	}

	public class MapObjectPlaceInfo
	{
		public string PrefabName;
		public Vector2 Pos;

		public void LoadElement(XmlNode node)
		{
			PrefabName = MapInfo.ReadAttr(node, "Prefab");
			Pos = MapInfo.ReadPos(node);
		}

		public void SaveElement(XmlDocument document, XmlElement parent)
		{
			XmlElement e = MapInfo.MakeElement(document, parent, "MapObject", Pos);
			e.SetAttribute("Prefab", PrefabName);
		}
	}

	public BGInfo BGInfo = new BGInfo();
	public List<BlockPlaceInfo> Blocks = new List<BlockPlaceInfo>();
	public List<MapObjectPlaceInfo> MapObjects = new List<MapObjectPlaceInfo>();

	/// <summary>
	/// A missing attribute reads as an empty string.
	/// </summary>
	public static string ReadAttr(XmlNode node, string name)
	{
		XmlAttribute attr = node.Attributes == null ? null : node.Attributes[name];
		return attr == null ? string.Empty : attr.Value;
	}

	public static Vector2 ReadPos(XmlNode node)
	{
		return new Vector2(ReadFloat(node, "X"), ReadFloat(node, "Y"));
	}

	static float ReadFloat(XmlNode node, string name)
	{
		string value = ReadAttr(node, name);
		return value.Length == 0 ? 0f : float.Parse(value, CultureInfo.InvariantCulture);
	}

	public static XmlElement MakeElement(XmlDocument document, XmlElement parent, string name, Vector2 Pos)
	{
		XmlElement e = document.CreateElement(name);
		e.SetAttribute("X", Pos.x.ToString(CultureInfo.InvariantCulture));
		e.SetAttribute("Y", Pos.y.ToString(CultureInfo.InvariantCulture));
		parent.AppendChild(e);
		return e;
	}
}

/// <summary>
/// Background sprite of a map and where it is placed.
/// </summary>
public class BGInfo
{
	public string ImageName = string.Empty;
	public Vector2 Pos;

	public void LoadElement(XmlNode node)
	{
		ImageName = MapInfo.ReadAttr(node, "ImageName");
		Pos = MapInfo.ReadPos(node);
	}

	public void SaveElement(XmlDocument document, XmlElement parent)
	{
		XmlElement e = MapInfo.MakeElement(document, parent, "Background", Pos);
		e.SetAttribute("ImageName", ImageName);
	}
}
