/// <summary>
/// Fixed list of name tags (sprite suffixes and the like), looked up by index or by the tag a name
/// ends with.
/// </summary>
public class SArray
{
    private string[] Items;

    public SArray(string[] Items)
    {
        this.Items = Items;
    }

    public string GetByIndex(int Index)
    {
        return Items[Index];
    }

    /// <summary>
    /// The first tag that Name ends with, or an empty string when none does.
    /// </summary>
    public string GetEndsWith(string Name)
    {
        for (int i = 0; i < Items.Length; ++i)
        {
            if (Name.EndsWith(Items[i]))
                return Items[i];
        }
        return string.Empty;
    }

    public bool HasEndsWith(string Name)
    {
        return !string.IsNullOrEmpty(GetEndsWith(Name));
    }
}
