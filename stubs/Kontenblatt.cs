// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class Kontenblatt : IRwKontenblatt
{
    public List<Dictionary<string, string>> Zeilen = new();
    uint? buchungskreis;
    BuchungskreisTool tool;
    Dictionary<string, string> zeile;

    public void LoadBuchungen(int mandant, string konto, DateTime wj, int periodevon, int periodeBis)
    {
        zeile = Zeilen.FirstOrDefault(z => z["Konto"] == konto
            && int.Parse(z["Periode"]) >= periodevon && int.Parse(z["Periode"]) <= periodeBis
            && (buchungskreis == null || int.Parse(z["Buchungskreis"]) == buchungskreis)
            && (tool == null || tool.Gewaehlt.Contains(int.Parse(z["Buchungskreis"]))));
    }

    public void Setm_KontierzeileBelegNr2(string bnr) => zeile["BelegNr2"] = bnr;

    public string get_KontierzInfo(string sKey) => zeile?.GetValueOrDefault(sKey) ?? "";

    public void SetBuchungskreis(uint buchungskreis)
    {
        this.buchungskreis = buchungskreis;
        tool = null;
    }

    public void SetBuchungskreisTool(RwBuchungskreisTool bukreis)
    {
        tool = (BuchungskreisTool)bukreis;
        buchungskreis = null;
    }
}

public class BuchungskreisTool : RwBuchungskreisTool
{
    public HashSet<int> Gewaehlt = new();

    public void SetBuchungskreis(int bukreis, byte check)
    {
        if (check != 0)
            Gewaehlt.Add(bukreis);
        else
            Gewaehlt.Remove(bukreis);
    }
}
