// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
using System.Collections;

namespace afibu.StandIn;

public class OP : RwOP
{
    public string Konto;
    public string BelegNr;
    public string BelegNr2;
    public decimal Betrag;
    public DateTime Belegdatum;
    public DateTime Faellig;
    public DateTime AusziffDatum;
    public DateTime? Zahldatum;
    public List<(decimal Prozent, int Tage)> Skonto = new();
    public List<(DateTime Datum, int Stufe)> Mahnungen = new();
    public string[] Cpd;

    public decimal get_m_SkontoProzentSatzStufe(int stufe) => Skonto.ElementAtOrDefault(stufe - 1).Prozent;

    public int get_m_TageUeberfaellig(DateTime vglDatum) => Math.Max(0, (vglDatum - Faellig).Days);

    public DateTime get_m_MahnStufeDatumPos(int pos) => Mahnungen[pos].Datum;

    public int get_m_MahnStufePos(int pos) => Mahnungen[pos].Stufe;

    public void SetCPDDaten(string Name, string branche, string strasse, string land, string plz, string ort, string blz, string konto)
        => Cpd = new[] { Name, branche, strasse, land, plz, ort, blz, konto };

    public int get_m_SkontoTage(int stufe) => Skonto.ElementAtOrDefault(stufe - 1).Tage;

    public int get_GetZahldauer(out DateTime pVal2)
    {
        pVal2 = Zahldatum.GetValueOrDefault();
        return Zahldatum.HasValue ? (pVal2 - Belegdatum).Days : 0;
    }
}

public class OPSuche : IRwOPSuche
{
    public List<OP> Posten = new();
    Func<OP, bool> suche = op => false;
    List<OP> treffer = new();

    public IEnumerator GetEnumerator() => treffer.GetEnumerator();

    public void Refresh() => treffer = Posten.Where(suche).ToList();

    public void SearchBelegNr(string kontonummer, string bnr)
    {
        suche = op => op.Konto == kontonummer && op.BelegNr == bnr;
        Refresh();
    }

    public void SearchBetrag(decimal betrag)
    {
        suche = op => op.Betrag == betrag;
        Refresh();
    }

    public RwOP get_GetAt(int pos) => treffer[pos];

    public void SearchBelegNrAndDatum(string kontonummer, string bnr, DateTime ausziffDatumVon, DateTime ausziffDatumBis)
    {
        suche = op => op.Konto == kontonummer && op.BelegNr == bnr && op.AusziffDatum >= ausziffDatumVon && op.AusziffDatum <= ausziffDatumBis;
        Refresh();
    }

    public void SearchBelegNr2(string kontonummer, string belegnr)
    {
        suche = op => op.Konto == kontonummer && op.BelegNr2 == belegnr;
        Refresh();
    }
}
