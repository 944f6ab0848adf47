// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class BilanzInfo : RwBilanzInfo
{
    public Dictionary<int, List<(string Format, string Gliederung, string Bezeichnung, string Bereich, decimal[] Werte)>> Schemata = new();
    int schema;
    List<(string Format, string Gliederung, string Bezeichnung, string Bereich, decimal[] Werte)> positionen = new();

    public void LoadBilanz(int mandant, int mandantSchema, int bilanzSchema, DateTime wjDatum, int periodeBis, short bilanzArt, int anzahlJahre, int konsolidierung, int Auswertungskreis)
    {
        schema = bilanzSchema;
        ReloadAll();
    }

    public void ReloadAll() => positionen = Schemata[schema].ToList();

    public void GetFirstBilanzPosition(ref int pos, int jahreZuBeachten) => pos = positionen.Count > 0 ? 1 : 0;

    public void GetNextBilanzPosition(int curPos, ref int nextpos, int jahreZuBeachten) => nextpos = curPos < positionen.Count ? curPos + 1 : 0;

    public void GetPos(int bpos, ref string format, ref string gliederung, ref string bezeichnung, ref decimal wert, ref decimal vjwert)
    {
        decimal wert2 = 0, wert3 = 0, wert4 = 0;
        GetPos5Jahre(bpos, ref format, ref gliederung, ref bezeichnung, ref wert, ref vjwert, ref wert2, ref wert3, ref wert4);
    }

    public void GetPos5Jahre(int bpos, ref string format, ref string gliederung, ref string bezeichnung, ref decimal wert, ref decimal wert1, ref decimal wert2, ref decimal wert3, ref decimal wert4)
    {
        var p = positionen[bpos - 1];
        (format, gliederung, bezeichnung) = (p.Format, p.Gliederung, p.Bezeichnung);
        (wert, wert1, wert2, wert3, wert4) = (p.Werte.ElementAtOrDefault(0), p.Werte.ElementAtOrDefault(1), p.Werte.ElementAtOrDefault(2), p.Werte.ElementAtOrDefault(3), p.Werte.ElementAtOrDefault(4));
    }

    public string get_m_Bereich(int bilanzPosition) => positionen[bilanzPosition - 1].Bereich;
}
