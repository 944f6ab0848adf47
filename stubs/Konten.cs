// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class Sachkonten : IRwSachkonten
{
    public Dictionary<string, FibuKonto> Konten = new();

    public RwFibuKonto get_SearchAndPosKonto(string kontoNr) => Konten.GetValueOrDefault(kontoNr);
}

public class Kreditorkonten : Sachkonten, IRwKreditorkonten
{
    public string get_CreateKontoNummer(string nr, string Name)
    {
        if (string.IsNullOrEmpty(nr) || Konten.ContainsKey(nr))
            nr = Konten.Count == 0 ? "70000" : (Konten.Keys.Max(int.Parse) + 1).ToString();
        Konten[nr] = new FibuKonto { Nr = nr, Name = Name };
        return nr;
    }
}

public class FibuKonto : RwFibuKonto
{
    public string Nr;
    public string Name;
}
