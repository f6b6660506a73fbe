namespace Login
{
    /// <summary>
    /// A string a routine fills in for its caller.
    /// </summary>
    internal sealed class StringHolder
    {
        public string str;

        public StringHolder(string str)
        {
            this.str = str;
        }
    }
}
