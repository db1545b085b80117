/*
 * Loads a game data asset as text through the resource manager and passes its raw bytes to the
 * given reader. If the asset cannot be loaded, it logs an error and returns false.
 */
using UnityEngine;
using GDS_ClientReader;
using DB;
using common;

public class GameDB_Loader : IGameDB_Loader
{
    public bool LoadManager(GDS_ManagerReader reader, string resFile)
    {
        byte[] memstream = LoadToMemory(resFile);
        if(null != memstream)
        {
            reader.LoadDataFromMemory(memstream);
            return true;
        }
        common.log.error("GameDB Error ==> " + resFile);
        return false;
    }

    #region 메모리

    private static byte[] LoadToMemory(string resourcefile)
    {
        // 텍스트로 변경.
        TextAsset _ori_ta = ResourceMgr.Instance.Load<TextAsset>(ResourceMgr.ResType.GAMEDB, resourcefile);
        if( _ori_ta != null )
        {
            return _ori_ta.bytes;
        }

        common.log.error("gamedata stage error");
        return (null);
    }
    #endregion 
}
