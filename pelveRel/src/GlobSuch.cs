/*
 * Lazily creates one shared reader under "oSuch" and connects it. A failed connect leaves no
 * instance, so the next access tries again.
 */
using pelveRel;

class GlobSuch : BfSqlRead
{
    static GlobSuch _Instance;
    GlobSuch() : base("oSuch")
    {
    }

    public static GlobSuch Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new GlobSuch();
                _Instance.cZielKz = "GlobSuch";
                DDretBool res = _Instance.bConnect();
                if (!res)
                {
                    _Instance = null;
                }
            }
            return _Instance;
        }
    }
}
