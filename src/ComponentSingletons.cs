/*
 * Reads the Instance of each component singleton in a fixed order: loading, OS functions, sound,
 * animation and chat data first. Then come the packet processor and the community, chat, game and
 * web server handlers. Last come the platform connectors, coupons, Android permissions and
 * advertisements. CreateInstances is the single entry point, and the order of these reads is the
 * order in which the Instance getters run.
 */
using Network.Chat;
using Network.Game;
using Network.Web;
using Singleton.Component;

public static class ComponentSingletons
{
    /// <summary>
    /// 컴포넌트형 싱글톤 객체 생성
    /// </summary>
    public static void CreateInstances()
    {
        // 싱글톤 데이터 순차 생성.
        CreateInstance( Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance );
        CreateInstance( Singleton.Component.SingletonComponent<OSFunctions>.Instance );
        CreateInstance( Singleton.Component.SingletonComponent<SoundMgr>.Instance );
        CreateInstance( Singleton.Component.SingletonComponent<AnimationUtil>.Instance );

        CreateInstance( Singleton.Component.SingletonComponent<ChatDataMgr>.Instance );

        #region 네트워크

        // 패킷 처리기
        CreateInstance( Singleton.Component.SingletonComponent<NetProcessorManager>.Instance );
        // 커뮤니티 서버 핸들러
        CreateInstance( Singleton.Component.SingletonComponent<CommunityHandler>.Instance );
        // 챗 서버 핸들러
        CreateInstance( Singleton.Component.SingletonComponent<ChatHandler>.Instance );
        // 게임 서버 핸들러
        CreateInstance( Singleton.Component.SingletonComponent<GameHandler>.Instance );
        // 웹 서버 핸들러
        CreateInstance( Singleton.Component.SingletonComponent<WebHandler>.Instance );

        #endregion

        CreateInstance( Singleton.Component.SingletonComponent<NConnectorAndroid>.Instance );
        CreateInstance( Singleton.Component.SingletonComponent<NConnectorIOS>.Instance );

        CreateInstance( Singleton.Component.SingletonComponent<CouponMgr>.Instance );

        CreateInstance( Singleton.Component.SingletonComponent<AndroidPermissionMgr>.Instance );
        CreateInstance( Singleton.Component.SingletonComponent<AdvertisementMgr>.Instance );
    }

    /// <summary>
    /// The body is empty, so each call only forces the Instance read at its call site; any set-up
    /// happens inside those getters.
    /// </summary>
    private static void CreateInstance( SingletonComponent _instance )
    {
    }
}
