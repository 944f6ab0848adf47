// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
using System.Globalization;

namespace afibu.StandIn;

public class Buchung : RwBuchung
{
    public List<(string Steuerschluessel, decimal Betrag, string[] FreieFelder)> Zeilen = new();
    List<(string Steuerschluessel, decimal Betrag, string[] FreieFelder)> kopie;
    int zeile;

    List<(string Steuerschluessel, decimal Betrag, string[] FreieFelder)> Kopie => kopie ??= Zeilen.ToList();

    public void SeekKontierZeile(int pos) => zeile = pos;

    public void SplitBetraege(string waehrung, ref double bruttobetrag, ref string stsl1, ref decimal betrag1, ref string stsl2, ref decimal betrag2, ref string stsl3, ref decimal betrag3)
    {
        bruttobetrag = (double)Kopie.Sum(z => z.Betrag);
        var summen = Kopie.GroupBy(z => z.Steuerschluessel).Select(g => (g.Key, g.Sum(z => z.Betrag))).Concat(Enumerable.Repeat(("", 0m), 3)).ToList();
        (stsl1, betrag1) = summen[0];
        (stsl2, betrag2) = summen[1];
        (stsl3, betrag3) = summen[2];
    }

    public string get_m_FreiesFeld(int nummer) => Kopie[zeile].FreieFelder.ElementAtOrDefault(nummer - 1) ?? "";

    public void Refresh() => kopie = Zeilen.ToList();
}

public class BuchungsImport : RwBuchungsImport
{
    public List<(string Beschreibung, string Format, int SG)> Fehler = new();
    int gelesen = -1;

    public string get_FirstErrorDescription(out string str_Format, out int l_SG)
    {
        gelesen = -1;
        return get_NextErrorDescription(out str_Format, out l_SG);
    }

    public string get_NextErrorDescription(out string str_Format, out int l_SG)
    {
        gelesen++;
        (var beschreibung, str_Format, l_SG) = gelesen < Fehler.Count ? Fehler[gelesen] : ("", "", 0);
        return beschreibung;
    }
}

public class Buchungsabgleich : RwBuchungsabgleich
{
    public List<(DateTime Datum, decimal Soll, decimal Haben)> Buchungen = new();

    public void DoAbgleich(int mandnr, DateTime wjDatum, DateTime periodeBis, string fileName)
    {
        var buchungen = Buchungen.Where(b => b.Datum >= wjDatum && b.Datum <= periodeBis).ToList();
        decimal soll = buchungen.Sum(b => b.Soll), haben = buchungen.Sum(b => b.Haben);
        File.WriteAllLines(fileName, new[] { string.Create(CultureInfo.InvariantCulture, $"{mandnr};{wjDatum:yyyy-MM-dd};{periodeBis:yyyy-MM-dd};{soll};{haben};{soll - haben}") });
    }
}
