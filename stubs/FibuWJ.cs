// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class FibuWJ : IRwFibuWJ
{
    public DateTime Beginn;
    public int BilanzSchema;
    public bool MandantSchema;
    public List<string> VerdichtVerbindlichkeiten = new();
    public HashSet<string> Steuerschluessel = new();
    public Dictionary<string, RwBilanzInfo> Bilanzen = new();
    public Dictionary<string, RwBilanzItem> BilanzItems = new();

    public string get_m_VerdichtVerbindlichkeiten(int index) => VerdichtVerbindlichkeiten[index];

    public int get_IsVerdichtKonto(string kontoNr) => VerdichtVerbindlichkeiten.Contains(kontoNr) ? 1 : 0;

    public int get_IsSachkonto(string kontoNr) => int.TryParse(kontoNr, out var nr) && nr >= 1 && nr <= 9999 ? 1 : 0;

    public int get_IsDebitor(string kontoNr) => int.TryParse(kontoNr, out var nr) && nr >= 10000 && nr <= 69999 ? 1 : 0;

    public int get_IsKreditor(string kontoNr) => int.TryParse(kontoNr, out var nr) && nr >= 70000 && nr <= 99999 ? 1 : 0;

    public void Refresh()
    {
        // The stand-in reads nothing ahead, so there is nothing to read again.
    }

    public int get_GetStandardBilanzSchema(ref int isMandantSchema)
    {
        isMandantSchema = MandantSchema ? 1 : 0;
        return BilanzSchema;
    }

    public int get_IsInWJ(DateTime datum) => datum >= Beginn && datum < Beginn.AddYears(1) ? 1 : 0;

    public RwBilanzInfo get_GetBInfo(string infoString) => Bilanzen.GetValueOrDefault(infoString);

    public RwBilanzItem get_GetBItem(string infoString) => BilanzItems.GetValueOrDefault(infoString);

    public int IsSteuerSchluesselValid(string steuerSchluessel) => Steuerschluessel.Contains(steuerSchluessel) ? 1 : 0;
}

public class BilanzItem : RwBilanzItem
{
}
