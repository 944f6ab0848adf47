// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class PersKontoData : IRwPersKontoData
{
    readonly IDictionary<string, object> gespeichert;
    readonly Dictionary<string, object> daten;

    public PersKontoData(IDictionary<string, object> gespeichert)
    {
        this.gespeichert = gespeichert;
        daten = new Dictionary<string, object>(gespeichert);
    }

    public string get_m_BankKonto(int nummer) => (string)daten.GetValueOrDefault("BankKonto" + nummer, "");

    public void set_m_BankKonto(int nummer, string pVal) => daten["BankKonto" + nummer] = pVal;

    public int get_m_Sortierschluessel(int index) => (int)daten.GetValueOrDefault("Sortierschluessel" + index, 0);

    public void set_m_Sortierschluessel(int index, int pVal) => daten["Sortierschluessel" + index] = pVal;

    public void UpdateData()
    {
        foreach (var (key, wert) in daten)
            gespeichert[key] = wert;
    }

    public string get_m_Telefon(int nummer) => (string)daten.GetValueOrDefault("Telefon" + nummer, "");

    public void set_m_Telefon(int nummer, string pVal) => daten["Telefon" + nummer] = pVal;
}
