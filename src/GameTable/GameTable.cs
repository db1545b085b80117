// Namespaces the concert hall marks import (using GameTable.*); they hold no types.
namespace GameTable { }
namespace GameTable.GameData { }
namespace GameTable.Mapping { }
namespace GameTable.StarCard { }
namespace GameTable.Skill { }
namespace GameTable.Item { }
namespace GameTable.Member { }
namespace GameTable.System { }
namespace GameTable.Interface { }
namespace GameTable.GlobalImpl { }
