// Namespace the files name only in using lines (no member of it is used).
namespace common.data.sql { }
