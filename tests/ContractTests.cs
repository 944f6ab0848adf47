/*
 * Checks by reflection that the COM interop declarations in the assembly holding IRwFibuWJ keep a
 * fixed contract. The first test reads each Table row and compares the type's Guid, its ComImport
 * flag, and its member names with their DispIds in order. The second pairs every class whose name
 * ends in "Class" with its coclass interface and default interface and checks that they line up.
 * The third requires every decimal that crosses the boundary to be marshalled as Currency. Members
 * sorts methods by MetadataToken, so every list comparison is sensitive to order.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using afibu;

public class ContractTests
{
    // Written from the first commit's file: type, Guid, then each member as name:DispId in declaration order.
    static readonly string[] Table =
    {
        "IRwFibuWJ BDF5FC63-6AB5-11D2-ADF1-000083F3B333 get_m_VerdichtVerbindlichkeiten:4 get_IsVerdichtKonto:5 get_IsSachkonto:14 get_IsDebitor:15 get_IsKreditor:16 Refresh:22 get_GetStandardBilanzSchema:26 get_IsInWJ:1610743834 get_GetBInfo:1610743835 get_GetBItem:1610743836 IsSteuerSchluesselValid:27",
        "IRwKontenblatt BA0AFD76-60F7-4C8B-B2C8-083E39D6BFF6 LoadBuchungen:1 Setm_KontierzeileBelegNr2:42 get_KontierzInfo:47 SetBuchungskreis:48 SetBuchungskreisTool:49",
        "IRwKreditorkonten 0B537773-6C38-11D2-ADF1-000083F3B333 get_CreateKontoNummer:6 get_SearchAndPosKonto:7",
        "IRwOP 1BB5D6C9-F4AF-11D2-AEE7-000083F3B333 get_m_SkontoProzentSatzStufe:11 get_m_TageUeberfaellig:23 get_m_MahnStufeDatumPos:26 get_m_MahnStufePos:27 SetCPDDaten:30 get_m_SkontoTage:39 get_GetZahldauer:44",
        "IRwOPSuche 1BB5D6C6-F4AF-11D2-AEE7-000083F3B333 GetEnumerator:-4 Refresh:1610743810 SearchBelegNr:1 SearchBetrag:2 get_GetAt:3 SearchBelegNrAndDatum:5 SearchBelegNr2:6",
        "IRwPersKontoData 549B0C2F-9053-4EFF-8541-15F883508924 get_m_BankKonto:2 set_m_BankKonto:2 get_m_Sortierschluessel:5 set_m_Sortierschluessel:5 UpdateData:14 get_m_Telefon:20 set_m_Telefon:20",
        "IRwSachkonten 0B53776D-6C38-11D2-ADF1-000083F3B333 get_SearchAndPosKonto:6",
        "IRwZahlungsSl 89135769-ED1C-4AE8-AE44-D92F21E657D2 GetFesterTermin:11",
        "RWKontoAuflistungClass 0098B1BF-E28F-4158-A444-3885AAEF4912 get_m_AB:5 get_m_Soll:6 get_m_Haben:7 get_m_Umbuchung:8",
        "RwBilanzInfoClass 0B537765-6C38-11D2-ADF1-000083F3B333 LoadBilanz:1 ReloadAll:2 GetFirstBilanzPosition:5 GetNextBilanzPosition:6 GetPos:7 GetPos5Jahre:8 get_m_Bereich:9",
        "RwBuchungClass 36C1465A-9875-452A-8D9A-23E24EBE0930 SeekKontierZeile:1 SplitBetraege:19 get_m_FreiesFeld:23 Refresh:25",
        "RwBuchungsImportClass 1BB5D6CD-F4AF-11D2-AEE7-000083F3B333 get_FirstErrorDescription:2 get_NextErrorDescription:3",
        "RwBuchungsabgleichClass D0772C74-ACF4-4858-84DF-6FCD55581034 DoAbgleich:1",
        "RwBuchungskreisToolClass EB7EFACE-4BD0-49F8-BB5B-93B30BF6DA76 SetBuchungskreis:1",
    };

    /// <summary>
    /// Every lookup and type scan goes through this one assembly, so types in other assemblies are
    /// never checked.
    /// </summary>
    static readonly Assembly Library = typeof(IRwFibuWJ).Assembly;

    /// <summary>
    /// Names get the "afibu." prefix, so "IRwOP" looks up afibu.IRwOP; throwOnError makes a
    /// misspelled or missing name fail with an exception rather than return null.
    /// </summary>
    static Type Find(string name) => Library.GetType("afibu." + name, throwOnError: true)!;

    /// <summary>
    /// DeclaredOnly leaves out inherited methods, such as those of Object on a class, so only the
    /// type's own methods are compared.
    /// </summary>
    static IEnumerable<MethodInfo> Members(Type type) =>
        type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).OrderBy(m => m.MetadataToken);

    /// <summary>
    /// "-" marks a parameter with no MarshalAs, so a missing attribute matches only another missing
    /// one.
    /// </summary>
    static string MarshalOf(ParameterInfo p) => p.GetCustomAttribute<MarshalAsAttribute>()?.Value.ToString() ?? "-";

    /// <summary>
    /// The text combines the method's printed form (return type, name, parameter types), its
    /// DispId, and the MarshalAs kind of the return value and of each parameter; a method without
    /// DispIdAttribute throws NullReferenceException here.
    /// </summary>
    static string Signature(MethodInfo m) =>
        $"{m} {m.GetCustomAttribute<DispIdAttribute>()!.Value} {MarshalOf(m.ReturnParameter)} "
        + string.Join(",", m.GetParameters().Select(MarshalOf));

    [Fact]
    public void FirstCommitTypesKeepGuidsNamesAndDispIdsInOrder()
    {
        foreach (var row in Table)
        {
            var cells = row.Split(' ');
            var type = Find(cells[0]);
            // IsImport is true only for types marked ComImport.
            Assert.True(type.IsImport, cells[0]);
            Assert.Equal(Guid.Parse(cells[1]), type.GUID);
            // The sequences must match in count and order, so an added, dropped, renamed or moved
            // member, or a changed DispId, fails the row.
            Assert.Equal(cells.Skip(2), Members(type).Select(m => $"{m.Name}:{m.GetCustomAttribute<DispIdAttribute>()!.Value}"));
        }
    }

    [Fact]
    public void DefaultAndCoclassInterfacesMatchTheirClasses()
    {
        // For example RwBilanzInfoClass yields the coclass interface RwBilanzInfo and the default
        // interface IRwBilanzInfo.
        foreach (var cls in Library.GetTypes().Where(t => t.IsClass && t.Name.EndsWith("Class")))
        {
            var coclass = Find(cls.Name[..^"Class".Length]);
            var standard = Find("I" + coclass.Name);
            Assert.True(standard.IsImport && coclass.IsImport, cls.Name);
            // The class must declare exactly the default interface's methods, in the same order
            // and with the same DispIds and marshalling.
            Assert.Equal(Members(cls).Select(Signature), Members(standard).Select(Signature));
            Assert.Equal(standard.GUID, coclass.GUID);
            Assert.Equal(cls, coclass.GetCustomAttribute<CoClassAttribute>()!.CoClass);
            Assert.Contains(standard, coclass.GetInterfaces());
            // The coclass interface only joins the default interface and the CoClass link; it may
            // declare no methods of its own.
            Assert.Empty(Members(coclass));
            Assert.Contains(coclass, cls.GetInterfaces());
        }
        // RwOP is checked on its own: it must share IRwOP's Guid and extend it.
        Assert.Equal(typeof(IRwOP).GUID, typeof(RwOP).GUID);
        Assert.Contains(typeof(IRwOP), typeof(RwOP).GetInterfaces());
    }

    [Fact]
    public void EveryDecimalCrossesAsCurrency()
    {
        // All parameters and return values of every type are gathered, and by-ref types are
        // unwrapped so that ref decimal counts as decimal.
        var decimals = Library.GetTypes().SelectMany(Members)
            .SelectMany(m => m.GetParameters().Append(m.ReturnParameter))
            .Where(p => (p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType) == typeof(decimal))
            .ToList();
        // This keeps the test from passing with nothing checked if no decimal is found.
        Assert.NotEmpty(decimals);
        // A decimal without MarshalAs gives null and fails the Currency comparison.
        Assert.All(decimals, p => Assert.Equal(UnmanagedType.Currency, p.GetCustomAttribute<MarshalAsAttribute>()?.Value));
    }
}
