/*
 * Each test builds afibu.StandIn objects from literal data, calls them through the afibu interface
 * or class types, and asserts the results. The cases sit at range bounds, past the ends of lists,
 * and on missing keys. Several tests check where an object works on a copy of its source
 * (BilanzInfo, Buchung, PersKontoData, the hit list of OPSuche), so changes pass between the copy
 * and the source only after ReloadAll, Refresh or UpdateData.
 */
using afibu;
using afibu.StandIn;

public class JobTests
{
    static DateTime D(int y, int m, int d) => new(y, m, d);

    [Fact]
    public void FiscalYearAndAccountChecks()
    {
        RwBilanzInfo bilanz = new BilanzInfo();
        IRwFibuWJ wj = new FibuWJ
        {
            Beginn = D(2026, 4, 1), BilanzSchema = 3, MandantSchema = true,
            VerdichtVerbindlichkeiten = { "1600", "1610" }, Steuerschluessel = { "V19" },
            Bilanzen = { ["B"] = bilanz },
        };
        // Each upper bound is inclusive, so 9999, 69999 and 99999 each give 1.
        Assert.Equal((1, 1, 1), (wj.get_IsSachkonto("9999"), wj.get_IsDebitor("69999"), wj.get_IsKreditor("99999")));
        // "" and "7x" fail int.TryParse and give 0; the other numbers each lie just outside the
        // range checked.
        Assert.Equal((0, 0, 0, 0, 0, 0), (wj.get_IsSachkonto(""), wj.get_IsSachkonto("10000"), wj.get_IsDebitor("9999"), wj.get_IsDebitor("70000"), wj.get_IsKreditor("69999"), wj.get_IsKreditor("7x")));
        // The index is 0-based, so 1 gives the second entry, "1610".
        Assert.Equal((1, 0, "1610"), (wj.get_IsVerdichtKonto("1610"), wj.get_IsVerdichtKonto("1620"), wj.get_m_VerdichtVerbindlichkeiten(1)));
        // The year runs from Beginn, 2026-04-01, up to but not including Beginn.AddYears(1), so
        // 2027-03-31 is inside and 2027-04-01 is outside.
        Assert.Equal((0, 1, 1, 0), (wj.get_IsInWJ(D(2026, 3, 31)), wj.get_IsInWJ(D(2026, 4, 1)), wj.get_IsInWJ(D(2027, 3, 31)), wj.get_IsInWJ(D(2027, 4, 1))));
        Assert.Equal((1, 0), (wj.IsSteuerSchluesselValid("V19"), wj.IsSteuerSchluesselValid("V7")));
        int mandantSchema = 0;
        Assert.Equal(3, wj.get_GetStandardBilanzSchema(ref mandantSchema));
        // MandantSchema = true comes back through the ref argument as 1.
        Assert.Equal(1, mandantSchema);
        Assert.Same(bilanz, wj.get_GetBInfo("B"));
        // BilanzItems is empty, so the lookup by key gives null.
        Assert.Null(wj.get_GetBItem("B"));
    }

    [Fact]
    public void AccountSheetLimitedByBuchungskreisOrTool()
    {
        RwBuchungskreisTool tool = new BuchungskreisTool();
        tool.SetBuchungskreis(2, 1);
        tool.SetBuchungskreis(3, 1);
        // Unchecking 3 removes it again, so only Buchungskreis 2 stays chosen.
        tool.SetBuchungskreis(3, 0);
        IRwKontenblatt blatt = new Kontenblatt
        {
            Zeilen =
            {
                new() { ["Konto"] = "1200", ["Periode"] = "1", ["Buchungskreis"] = "3", ["BelegNr"] = "B1" },
                new() { ["Konto"] = "1300", ["Periode"] = "2", ["Buchungskreis"] = "2", ["BelegNr"] = "B2" },
                new() { ["Konto"] = "1200", ["Periode"] = "5", ["Buchungskreis"] = "2", ["BelegNr"] = "B3" },
                new() { ["Konto"] = "1200", ["Periode"] = "4", ["Buchungskreis"] = "2", ["BelegNr"] = "B4" },
            },
        };
        blatt.SetBuchungskreisTool(tool);
        // Of the rows for account 1200, B1 is in Buchungskreis 3, which is not chosen, and B3 is
        // in period 5, outside 1..4, so the first match is B4.
        blatt.LoadBuchungen(1, "1200", D(2026, 1, 1), 1, 4);
        Assert.Equal("B4", blatt.get_KontierzInfo("BelegNr"));
        // This writes into the loaded row's dictionary, which is the same object held in Zeilen; a
        // key that is not there, such as "Text", reads as "".
        blatt.Setm_KontierzeileBelegNr2("X9");
        Assert.Equal(("X9", ""), (blatt.get_KontierzInfo("BelegNr2"), blatt.get_KontierzInfo("Text")));
        // SetBuchungskreis drops the tool, so now only Buchungskreis 3 counts and B1 matches.
        blatt.SetBuchungskreis(3);
        blatt.LoadBuchungen(1, "1200", D(2026, 1, 1), 1, 4);
        Assert.Equal("B1", blatt.get_KontierzInfo("BelegNr"));
        blatt.LoadBuchungen(1, "1200", D(2026, 1, 1), 2, 4);
        // With periods 2..4 no row for 1200 is in Buchungskreis 3, so no row is loaded and every
        // key reads as "".
        Assert.Equal("", blatt.get_KontierzInfo("BelegNr"));
    }

    [Fact]
    public void CreditorAccountsAreCreatedAndFound()
    {
        IRwKreditorkonten konten = new Kreditorkonten();
        // With no accounts yet, an empty number starts at 70000.
        Assert.Equal("70000", konten.get_CreateKontoNummer("", "Meier"));
        Assert.Equal("70500", konten.get_CreateKontoNummer("70500", "Huber"));
        // 70000 is taken, so the new number is the largest key, 70500, plus one.
        Assert.Equal("70501", konten.get_CreateKontoNummer("70000", "Berger"));
        Assert.Equal("Berger", ((FibuKonto)konten.get_SearchAndPosKonto("70501")).Name);
        Assert.Null(konten.get_SearchAndPosKonto("70502"));
    }

    [Fact]
    public void GLAccountIsFound()
    {
        var kasse = new FibuKonto { Nr = "1000", Name = "Kasse" };
        IRwSachkonten konten = new Sachkonten { Konten = { ["1000"] = kasse } };
        Assert.Same(kasse, konten.get_SearchAndPosKonto("1000"));
        Assert.Null(konten.get_SearchAndPosKonto(""));
    }

    [Fact]
    public void OpenItemTermsDunningAndPayment()
    {
        RwOP op = new OP
        {
            Belegdatum = D(2026, 5, 1), Faellig = D(2026, 5, 31), Zahldatum = D(2026, 6, 10),
            Skonto = { (3m, 10), (2m, 20) }, Mahnungen = { (D(2026, 6, 5), 1), (D(2026, 6, 20), 2) },
        };
        // Stages are 1-based. Stage 3 is past the list and stage 0 asks for index -1, so both give
        // the default tuple and read 0.
        Assert.Equal((3m, 20, 0m, 0), (op.get_m_SkontoProzentSatzStufe(1), op.get_m_SkontoTage(2), op.get_m_SkontoProzentSatzStufe(3), op.get_m_SkontoTage(0)));
        // Due 2026-05-31: dates on or before it clamp to 0, and 2026-06-05 is 5 days later.
        Assert.Equal((0, 0, 5), (op.get_m_TageUeberfaellig(D(2026, 5, 1)), op.get_m_TageUeberfaellig(D(2026, 5, 31)), op.get_m_TageUeberfaellig(D(2026, 6, 5))));
        // The position is 0-based, so 1 is the second dunning, stage 2 of 2026-06-20.
        Assert.Equal((2, D(2026, 6, 20)), (op.get_m_MahnStufePos(1), op.get_m_MahnStufeDatumPos(1)));
        op.SetCPDDaten("Name", "Branche", "Strasse", "Land", "Plz", "Ort", "Blz", "Konto");
        Assert.Equal(new[] { "Name", "Branche", "Strasse", "Land", "Plz", "Ort", "Blz", "Konto" }, ((OP)op).Cpd);
        // From Belegdatum 2026-05-01 to 2026-06-10 is 31 + 9 = 40 days.
        Assert.Equal(40, op.get_GetZahldauer(out var bezahlt));
        Assert.Equal(D(2026, 6, 10), bezahlt);
        ((OP)op).Zahldatum = null;
        // Without a Zahldatum the duration is 0 and the out date is default(DateTime).
        Assert.Equal((0, default(DateTime)), (op.get_GetZahldauer(out bezahlt), bezahlt));
    }

    [Fact]
    public void OpenItemSearches()
    {
        var posten = new List<OP>
        {
            new() { Konto = "10001", BelegNr = "R1", BelegNr2 = "K1", Betrag = 100m, AusziffDatum = D(2026, 2, 1) },
            new() { Konto = "10001", BelegNr = "R1", BelegNr2 = "K2", Betrag = 50m, AusziffDatum = D(2026, 3, 1) },
            new() { Konto = "10002", BelegNr = "R1", BelegNr2 = "K1", Betrag = 100m, AusziffDatum = D(2026, 2, 1) },
        };
        IRwOPSuche suche = new OPSuche { Posten = posten };
        suche.SearchBelegNr("10001", "R1");
        // GetEnumerator is not generic, so Cast is needed to compare the hits.
        Assert.Equal(posten.Take(2), suche.Cast<RwOP>());
        suche.SearchBetrag(100m);
        Assert.Equal(new[] { posten[0], posten[2] }, suche.Cast<RwOP>());
        // The AusziffDatum bounds are inclusive: posten[1], 2026-03-01, is in and posten[0],
        // 2026-02-01, is out.
        suche.SearchBelegNrAndDatum("10001", "R1", D(2026, 2, 15), D(2026, 3, 1));
        Assert.Same(posten[1], Assert.Single(suche.Cast<RwOP>()));
        suche.SearchBelegNr2("10002", "K1");
        Assert.Same(posten[2], Assert.Single(suche.Cast<RwOP>()));
        posten.Add(new OP { Konto = "10002", BelegNr2 = "K1" });
        // Posten is the very list posten, and Refresh reruns the last search (10002 / K1), so the
        // added item becomes the hit at index 1.
        suche.Refresh();
        Assert.Same(posten[3], suche.get_GetAt(1));
        suche.SearchBelegNr("10001", "R9");
        Assert.Empty(suche.Cast<RwOP>());
    }

    [Fact]
    public void PersonalAccountDataIsChangedAndSaved()
    {
        // Keys are the field name followed by the number, so "BankKonto1" is bank account 1.
        var gespeichert = new Dictionary<string, object> { ["BankKonto1"] = "DE01", ["Sortierschluessel0"] = 4 };
        IRwPersKontoData daten = new PersKontoData(gespeichert);
        // Missing keys read as "" for strings and 0 for numbers.
        Assert.Equal(("DE01", 4, "", 0), (daten.get_m_BankKonto(1), daten.get_m_Sortierschluessel(0), daten.get_m_Telefon(2), daten.get_m_Sortierschluessel(1)));
        daten.set_m_BankKonto(1, "DE02");
        daten.set_m_Sortierschluessel(0, 7);
        daten.set_m_Telefon(2, "0221 123");
        // The setters change only the instance's own copy, so a new instance over gespeichert
        // still sees DE01.
        Assert.Equal("DE01", new PersKontoData(gespeichert).get_m_BankKonto(1));
        // Every key of the copy is written back, including the new Telefon2.
        daten.UpdateData();
        IRwPersKontoData neu = new PersKontoData(gespeichert);
        Assert.Equal(("DE02", 7, "0221 123"), (neu.get_m_BankKonto(1), neu.get_m_Sortierschluessel(0), neu.get_m_Telefon(2)));
    }

    [Fact]
    public void FixedDatePaymentTermsByIndex()
    {
        IRwZahlungsSl sl = new ZahlungsSl { FesteTermine = { (1, 15, 30, 0), (16, 31, 15, 1) } };
        // The index is 0-based, so 1 gives the second fixed date.
        sl.GetFesterTermin(1, out var von, out var bis, out var folgedatum, out var monat);
        Assert.Equal((16, 31, 15, 1), (von, bis, folgedatum, monat));
        // Index 2 is past the two entries, and the list indexer throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => sl.GetFesterTermin(2, out _, out _, out _, out _));
    }

    [Fact]
    public void AccountListingFiguresOfAYear()
    {
        RWKontoAuflistung liste = new KontoAuflistung { Jahre = { [2026] = (100m, 250.5m, 80m, -20m) } };
        Assert.Equal((100m, 250.5m, 80m, -20m), (liste.get_m_AB(2026), liste.get_m_Soll(2026), liste.get_m_Haben(2026), liste.get_m_Umbuchung(2026)));
        // A year that is not in Jahre gives the default tuple, so every figure reads 0.
        Assert.Equal(0m, liste.get_m_Soll(2025));
    }

    [Fact]
    public void BalanceSheetIsWalkedReadAndReloaded()
    {
        // schema is the same dictionary object that info later holds, so the RemoveAt below
        // changes info's data.
        var schema = new BilanzInfo().Schemata;
        schema[2] = new() { ("F1", "A", "Anlagen", "Aktiva", new[] { 1m, 2m, 3m, 4m, 5m }), ("F2", "P", "Kapital", "Passiva", new[] { 9m }) };
        schema[3] = new();
        RwBilanzInfo info = new BilanzInfo { Schemata = schema };
        // Only bilanzSchema 2 picks the list; LoadBilanz copies it through ReloadAll.
        info.LoadBilanz(1, 0, 2, D(2026, 1, 1), 12, 0, 5, 0, 0);
        var gelesen = new List<string>();
        string format = "", gliederung = "", bezeichnung = "";
        decimal wert = 0, vjwert = 0, w2 = 0, w3 = 0, w4 = 0;
        int pos = -1;
        for (info.GetFirstBilanzPosition(ref pos, 1); pos != 0; info.GetNextBilanzPosition(pos, ref pos, 1))
        {
            info.GetPos(pos, ref format, ref gliederung, ref bezeichnung, ref wert, ref vjwert);
            gelesen.Add($"{pos} {format} {gliederung} {bezeichnung} {info.get_m_Bereich(pos)} {wert} {vjwert}");
        }
        // The second position has a single value, so vjwert is read past the end of Werte and
        // becomes 0.
        Assert.Equal(new[] { "1 F1 A Anlagen Aktiva 1 2", "2 F2 P Kapital Passiva 9 0" }, gelesen);
        info.GetPos5Jahre(1, ref format, ref gliederung, ref bezeichnung, ref wert, ref vjwert, ref w2, ref w3, ref w4);
        Assert.Equal((1m, 2m, 3m, 4m, 5m), (wert, vjwert, w2, w3, w4));
        schema[2].RemoveAt(0);
        // The removal reaches schema[2] but not the copy taken by LoadBilanz, so position 1 is
        // still Anlagen.
        info.GetPos(1, ref format, ref gliederung, ref bezeichnung, ref wert, ref vjwert);
        Assert.Equal("Anlagen", bezeichnung);
        info.ReloadAll();
        info.GetPos(1, ref format, ref gliederung, ref bezeichnung, ref wert, ref vjwert);
        Assert.Equal("Kapital", bezeichnung);
        // Schema 3 is an empty list, so GetFirstBilanzPosition writes 0 and a walk would stop at
        // once.
        info.LoadBilanz(1, 0, 3, D(2026, 1, 1), 12, 0, 5, 0, 0);
        info.GetFirstBilanzPosition(ref pos, 1);
        Assert.Equal(0, pos);
    }

    [Fact]
    public void PostingFreeFieldsSplitAndRefresh()
    {
        var buchung = new Buchung
        {
            Zeilen =
            {
                ("V19", 119m, new[] { "A", "B" }), ("V7", 10.7m, new[] { "C" }),
                ("V19", 23.8m, new string[0]),
            },
        };
        RwBuchung rw = buchung;
        // Rows are 0-based, so 1 is the V7 row; free fields are 1-based, so field 1 is "C" and
        // field 2, past its end, is "".
        rw.SeekKontierZeile(1);
        Assert.Equal(("C", ""), (rw.get_m_FreiesFeld(1), rw.get_m_FreiesFeld(2)));
        double brutto = 0;
        string stsl1 = "", stsl2 = "", stsl3 = "x";
        decimal betrag1 = 0, betrag2 = 0, betrag3 = 1;
        // Brutto is 119 + 10.7 + 23.8 = 153.5. Groups come in order of first appearance: V19 is
        // 119 + 23.8 = 142.8, then V7 is 10.7. The third slot takes the ("", 0) padding and
        // overwrites "x" and 1.
        rw.SplitBetraege("EUR", ref brutto, ref stsl1, ref betrag1, ref stsl2, ref betrag2, ref stsl3, ref betrag3);
        Assert.Equal((153.5, "V19", 142.8m, "V7", 10.7m, "", 0m), (brutto, stsl1, betrag1, stsl2, betrag2, stsl3, betrag3));
        buchung.Zeilen[1] = ("V7", 10.7m, new[] { "D" });
        // The first read cached a copy of Zeilen, so the replaced row is not seen until Refresh
        // copies it again.
        Assert.Equal("C", rw.get_m_FreiesFeld(1));
        rw.Refresh();
        Assert.Equal("D", rw.get_m_FreiesFeld(1));
    }

    [Fact]
    public void ImportErrorsAreReadFirstThenNext()
    {
        RwBuchungsImport import = new BuchungsImport { Fehler = { ("Konto fehlt", "ASCII", 3), ("Datum falsch", "DATEV", 7) } };
        // First resets the read position and then reads through Next, so it gives the first error.
        Assert.Equal(("Konto fehlt", "ASCII", 3), (import.get_FirstErrorDescription(out var format, out var sg), format, sg));
        Assert.Equal(("Datum falsch", "DATEV", 7), (import.get_NextErrorDescription(out format, out sg), format, sg));
        // Past the last error, Next gives "", "" and 0.
        Assert.Equal(("", "", 0), (import.get_NextErrorDescription(out format, out sg), format, sg));
        Assert.Equal("Konto fehlt", import.get_FirstErrorDescription(out format, out sg));
        Assert.Equal(("", "", 0), (new BuchungsImport().get_FirstErrorDescription(out format, out sg), format, sg));
    }

    [Fact]
    public void ReconciliationIsWrittenToFile()
    {
        RwBuchungsabgleich abgleich = new Buchungsabgleich
        {
            Buchungen = { (D(2025, 12, 31), 1m, 0m), (D(2026, 1, 1), 100.25m, 40m), (D(2026, 3, 31), 0m, 10.5m), (D(2026, 4, 1), 5m, 0m) },
        };
        var datei = Path.GetTempFileName();
        abgleich.DoAbgleich(7, D(2026, 1, 1), D(2026, 3, 31), datei);
        // Only entries from 2026-01-01 through 2026-03-31 count: Soll is 100.25 + 0 = 100.25 and
        // Haben is 40 + 10.5 = 50.5, leaving 49.75. Invariant culture writes decimal points and
        // ISO dates.
        Assert.Equal(new[] { "7;2026-01-01;2026-03-31;100.25;50.5;49.75" }, File.ReadAllLines(datei));
        File.Delete(datei);
    }
}
