namespace ExeStart
{
    public partial class DDman
    {
        /// <summary>
        /// Field lengths of the tenant's database, read like the other tenant values: cKobname
        /// reads the element &lt;_MAN.cFeldlaenge.nKobname&gt;.
        /// </summary>
        public static class cFeldlaenge
        {
            public static string cKobname { get { return GetManKeyString("cFeldlaenge.nKobname"); } }
        }
    }
}
