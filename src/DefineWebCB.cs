/// <summary>
/// Callback signatures that pass a web URL or a title as a string.
/// </summary>
public delegate void WebUrlDelegate(string url);
public delegate void WebTitleDelegate(string title);
