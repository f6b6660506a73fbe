/// <summary>
/// One shared string table of type T, created on first use.
/// </summary>
internal abstract class StringTableBase<T> where T : StringTableBase<T>, new()
{
    static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
                _instance = new T();

            return _instance;
        }
    }
}
