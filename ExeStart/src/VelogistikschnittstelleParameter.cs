namespace ExeStart
{
    /// <summary>
    /// Values of the setting DDve._ve1334Logistikschnittstelle (the logistics interface). The
    /// settings form lists the interfaces from 1 on (1 none, 2 and 6 the two warehouse
    /// automation variants, 3 the own logistics, 5 the WMS); BSSoft is the remaining entry, 4.
    /// </summary>
    public enum VelogistikschnittstelleParameter
    {
        BSSoft = 4,
    }
}
