// A caller of the interop library, run on the stand-in for the component (stubs/).
using afibu;
using afibu.StandIn;

IRwFibuWJ wj = new FibuWJ { Beginn = new DateTime(2026, 1, 1) };
// "4400" falls in 1..9999, so only Sachkonto is 1; "70010" falls in 70000..99999, so only Kreditor
// is 1.
foreach (var nr in new[] { "4400", "70010" })
    Console.WriteLine($"Konto {nr}: Sachkonto {wj.get_IsSachkonto(nr)}, Debitor {wj.get_IsDebitor(nr)}, Kreditor {wj.get_IsKreditor(nr)}");

IRwOPSuche suche = new OPSuche
{
    Posten =
    {
        new OP { Konto = "10001", BelegNr = "R-100", Betrag = 500m, Faellig = new DateTime(2026, 3, 1), Skonto = { (2m, 10) } },
        new OP { Konto = "10001", BelegNr = "R-100", Betrag = 250m, Faellig = new DateTime(2026, 4, 1), Skonto = { (3m, 8), (1.5m, 14) } },
        new OP { Konto = "10002", BelegNr = "R-100", Betrag = 80m, Faellig = new DateTime(2026, 2, 1) },
    },
};
// Only the two items of account 10001 match; the 10002 item has the same BelegNr but a different
// account.
suche.SearchBelegNr("10001", "R-100");
// On 2026-04-15 the first hit, due 2026-03-01, is 31 + 14 = 45 days overdue with 2 % in 10 days;
// the second, due 2026-04-01, is 14 days overdue with 3 % in 8 days.
foreach (RwOP op in suche)
    Console.WriteLine($"OP: {op.get_m_TageUeberfaellig(new DateTime(2026, 4, 15))} Tage überfällig, Skonto {op.get_m_SkontoProzentSatzStufe(1)} % in {op.get_m_SkontoTage(1)} Tagen");

RwBilanzInfo bilanz = new BilanzInfo
{
    Schemata =
    {
        [1] = new()
        {
            ("N", "A", "Anlagevermögen", "Aktiva", new[] { 12000m, 11000m }),
            ("N", "B", "Umlaufvermögen", "Aktiva", new[] { 8000m, 7500m }),
            ("S", "P", "Eigenkapital", "Passiva", new[] { 20000m, 18500m }),
        },
    },
};
// Only the third argument, schema 1, decides which Schemata list is loaded.
bilanz.LoadBilanz(1, 0, 1, new DateTime(2026, 1, 1), 12, 0, 2, 0, 0);
int pos = 0;
string format = "", gliederung = "", bezeichnung = "";
decimal wert = 0, vjwert = 0;
// Positions are 1-based and 0 ends the walk, so this visits 1, 2 and 3.
for (bilanz.GetFirstBilanzPosition(ref pos, 2); pos != 0; bilanz.GetNextBilanzPosition(pos, ref pos, 2))
{
    // wert and vjwert are the first two Werte entries, for example 12000 and 11000 at position 1.
    bilanz.GetPos(pos, ref format, ref gliederung, ref bezeichnung, ref wert, ref vjwert);
    Console.WriteLine($"Bilanz {pos} {gliederung} {bezeichnung} ({bilanz.get_m_Bereich(pos)}): {wert} / Vorjahr {vjwert}");
}
