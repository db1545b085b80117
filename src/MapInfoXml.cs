/*
 * Writes a MapInfo to an XML file and rebuilds one from XML loaded as a game-data resource. Saving
 * builds a MapInfo root element. The background info writes itself straight into that root. Blocks
 * and map objects each append their own element into a BlockList and a MapObjectList container.
 * Loading parses the resource and dispatches each root child by element name to the matching
 * LoadElement call, adding a new place-info object per list entry. The save path is a file path,
 * while the load name goes through ResourceMgr.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class MapInfoXml
{
    public MapInfoXml()
    {

    }

    /// <summary>
    /// Creates the file empty if it is missing, then rewrites it in full. The root's children come
    /// in this order: whatever BGInfo writes, then BlockList, then MapObjectList.
    /// </summary>
    public static void SaveMapInfo(string filepath, MapInfo map_info)
    {
        if (!System.IO.File.Exists(filepath)) {
            using (System.IO.FileStream fs = System.IO.File.Create(filepath)) {
                fs.Close();
            }
        }
        if (System.IO.File.Exists(filepath)) {
            // The false argument truncates any existing content instead of appending, so each save
            // replaces the whole file.
            using (System.IO.TextWriter tw = new System.IO.StreamWriter(filepath, false, System.Text.Encoding.UTF8)) {
                XmlDocument document = new XmlDocument();
                XmlElement root = document.CreateElement("MapInfo");
                // BGInfo appends to root directly, while blocks and objects are wrapped in list
                // container elements below.
                map_info.BGInfo.SaveElement(document, root);
                XmlElement BlockList = document.CreateElement("BlockList");
                for (int i = 0; i < map_info.Blocks.Count; ++i) {
                    map_info.Blocks[i].SaveElement(document, BlockList);
                }
                root.AppendChild(BlockList);

                XmlElement MapObjectList = document.CreateElement("MapObjectList");
                for (int i = 0; i < map_info.MapObjects.Count; ++i) {
                    map_info.MapObjects[i].SaveElement(document, MapObjectList);
                }
                root.AppendChild(MapObjectList);

                // The root is attached only after it is filled, and the whole tree is then written
                // through the UTF-8 writer.
                document.AppendChild(root);
                document.Save(tw);
            }
        }
    }

    /// <summary>
    /// Returns false if the resource is not found, the XML fails to parse, or the root is not named
    /// MapInfo. In each of those cases the lists are left empty.
    /// </summary>
    public static bool LoadMapInfo(string filename, ref MapInfo mapinfo)
    {
        // Blocks and MapObjects are cleared before loading,
        // and BGInfo is overwritten only if a Background element exists.
        mapinfo.Blocks.Clear();
        mapinfo.MapObjects.Clear();

        TextAsset _data = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<TextAsset>(ResourceMgr.ResType.GAMEDATA_MAPINFO, filename);
        // Unity's implicit bool on TextAsset is false for a null or destroyed asset.
        if (!_data) return false;

        MemoryStream ms = new MemoryStream(_data.bytes);
        XmlReader reader = XmlReader.Create(ms);

        XmlDocument document = new XmlDocument();
        try {
            // Only parse errors are caught and logged here; exceptions thrown by the LoadElement
            // calls below propagate to the caller.
            document.Load(reader);
        } catch (System.Exception _e) {
            common.log.error("[Exception] MapInfoXml.LoadMapInfo --- : " + _e.Message);
            return false;
        }

        XmlElement root = document.DocumentElement;

        if (root.Name == "MapInfo") {
            // Children with other names are skipped; if a list element appears more than once, its
            // entries are appended after the earlier ones.
            for (int i = 0; i < root.ChildNodes.Count; ++i) {
                XmlNode MapInfoChild = root.ChildNodes[i];
                if (MapInfoChild.Name == "Background") {
                    XmlNode child = MapInfoChild;
                    mapinfo.BGInfo.LoadElement(child);
                } else if (MapInfoChild.Name == "BlockList") {
                    XmlNode child = MapInfoChild;
                    // Each child node of BlockList becomes one new BlockPlaceInfo, added in
                    // document order.
                    for (int block_index = 0; block_index < child.ChildNodes.Count; ++block_index) {
                        MapInfo.BlockPlaceInfo info = new MapInfo.BlockPlaceInfo();
                        info.LoadElement(child.ChildNodes[block_index]);
                        mapinfo.Blocks.Add(info);
                    }
                } else if (MapInfoChild.Name == "MapObjectList") {
                    XmlNode child = MapInfoChild;
                    for (int obj_index = 0; obj_index < child.ChildNodes.Count; ++obj_index) {
                        MapInfo.MapObjectPlaceInfo info = new MapInfo.MapObjectPlaceInfo();
                        info.LoadElement(child.ChildNodes[obj_index]);
                        mapinfo.MapObjects.Add(info);
                    }

                }
            }
            return true;
        }
        return false;
    }
}
