// Namespaces the network and lobby files import (using lines) but take no type from.
namespace Network.Game.Client.Button { }
namespace Network.Web.Client.Button { }
namespace Network.Web.Client.Data { }
namespace Network.Web.Protocol { }
namespace RenneRa.Window.HUD { }
namespace RenneRa.Data { }
namespace RenneRa.Localization.Message { }
namespace UI.Lobby.RelatedStore { }
namespace UI.Lobby.RelatedWorldTour { }
namespace common.user { }
namespace GDS_ClientServerDefine { }
