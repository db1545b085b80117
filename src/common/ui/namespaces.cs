// Namespaces the request files import in using lines; no member of them is used.
namespace common.ui.tabmenu { }
namespace common.ui.scroll { }
