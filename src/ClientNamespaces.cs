// Namespaces the out-game and framework files import (using lines) but take no type from.
namespace Data { }
namespace Common { }
namespace Fenriza.ViewController.ScreenNames { }
namespace Metal { }
namespace Global.Util.Table { }
namespace LorlaNor { }
namespace Multiple { }
namespace Com.Bradevik.Protocol { }
