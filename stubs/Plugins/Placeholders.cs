// Placeholders for plug-in namespaces that the scripts only import and use nothing from; no library stands behind them.
namespace DG.Tweening { class Placeholder { } }
namespace HutongGames.PlayMaker { class Placeholder { } }
namespace EasyMobile { class Placeholder { } }
namespace Facebook.Unity { class Placeholder { } }
namespace UnityEngine.UI.Extensions { class Placeholder { } }
namespace Google.Protobuf.Collections { class Placeholder { } }
