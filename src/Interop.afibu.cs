/*
 * Declares the managed views of a group of COM automation objects so that C# code can create them
 * and call them through interop. Six objects appear in three parts: a dual interface with its IID
 * and DispIds, an interface with the same IID that is tagged with CoClass so that `new` can be
 * used on it, and a creatable class whose extern methods the runtime forwards to the COM object.
 * The other objects appear only as interfaces, and some methods return those objects
 * (RwBilanzInfo, RwBilanzItem, RwFibuKonto, RwOP), which links the types together. Values cross
 * the boundary through marshaling: decimal as OLE CURRENCY, string as BSTR, DateTime as OLE DATE,
 * and ref or out parameters carry extra results. No member holds managed state, so every call goes
 * to the COM object behind the reference.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace afibu
{
    /// <summary>
    /// Dual interface, so it can be called through its vtable or late-bound through IDispatch by
    /// DispId. For a ComImport interface, declaration order fixes the vtable slot each call uses,
    /// so members must not be reordered or inserted. The DispIds must also stay as declared,
    /// because late-bound callers match on these exact values.
    /// </summary>
    [Guid("BAA4DBB0-E7FF-4C52-8B44-2BD6C907A43A")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRWKontoAuflistung
    {
        /// <summary>
        /// The Currency return arrives as a 64-bit count of ten-thousandths and is turned into a
        /// decimal. For example, a raw value of 1234567 becomes 123.4567m, so results never carry
        /// more than four decimal places.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_m_AB(int jahr);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_m_Soll(int jahr);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_m_Haben(int jahr);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_m_Umbuchung(int jahr);
    }

    /// <summary>
    /// Through these signatures a caller can walk positions as a cursor. The pos written by
    /// GetFirstBilanzPosition is passed as curPos to GetNextBilanzPosition, whose nextpos feeds the
    /// next call. Each position value can then be handed to GetPos, GetPos5Jahre or get_m_Bereich.
    /// </summary>
    [Guid("C7D67748-50F1-4A70-A3F8-9611CAEAAE1B")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwBilanzInfo
    {
        /// <summary>
        /// Each DateTime is marshaled as an OLE DATE, which is a double. The short travels as a
        /// 16-bit value. The [In] marks only restate the default direction for by-value parameters.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadBilanz(int mandant, int mandantSchema, int bilanzSchema, DateTime wjDatum, int periodeBis, [In] short bilanzArt, [In] int anzahlJahre, [In] int konsolidierung, [In] int Auswertungskreis);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ReloadAll();

        /// <summary>
        /// With ref, the int is sent to the callee and the callee's value is copied back. C#
        /// therefore requires the variable to be assigned before the call, even when only the
        /// result matters.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetFirstBilanzPosition(ref int pos, int jahreZuBeachten);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetNextBilanzPosition(int curPos, ref int nextpos, int jahreZuBeachten);

        /// <summary>
        /// All five trailing parameters travel both ways. Strings go as BSTR, so a null passed in
        /// arrives as a null BSTR. The callee's replacement string comes back as a new managed
        /// string, and both currency values follow the four-place rule above.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetPos(int bpos, [MarshalAs(UnmanagedType.BStr)] ref string format, [MarshalAs(UnmanagedType.BStr)] ref string gliederung, [MarshalAs(UnmanagedType.BStr)] ref string bezeichnung, [MarshalAs(UnmanagedType.Currency)] ref decimal wert, [MarshalAs(UnmanagedType.Currency)] ref decimal vjwert);

        /// <summary>
        /// Same shape as GetPos, but it carries five currency values instead of two, so the caller
        /// needs five initialized decimal variables.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetPos5Jahre(int bpos, [MarshalAs(UnmanagedType.BStr)] ref string format, [MarshalAs(UnmanagedType.BStr)] ref string gliederung, [MarshalAs(UnmanagedType.BStr)] ref string bezeichnung, [MarshalAs(UnmanagedType.Currency)] ref decimal wert, [MarshalAs(UnmanagedType.Currency)] ref decimal wert1, [MarshalAs(UnmanagedType.Currency)] ref decimal wert2, [MarshalAs(UnmanagedType.Currency)] ref decimal wert3, [MarshalAs(UnmanagedType.Currency)] ref decimal wert4);

        /// <summary>
        /// A string return without MarshalAs still arrives as a BSTR, because that is the default
        /// for COM interop returns.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_m_Bereich(int bilanzPosition);
    }

    [Guid("6B77D53F-B21A-4C98-B2EF-7B233B7EED89")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwBuchung
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SeekKontierZeile(int pos);

        /// <summary>
        /// bruttobetrag is a plain double, not Currency, so it keeps binary floating-point
        /// precision. The three string/decimal pairs are ref, so each pair is both sent and read
        /// back.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SplitBetraege([MarshalAs(UnmanagedType.BStr)] string waehrung, ref double bruttobetrag, [MarshalAs(UnmanagedType.BStr)] ref string stsl1, [MarshalAs(UnmanagedType.Currency)] ref decimal betrag1, [MarshalAs(UnmanagedType.BStr)] ref string stsl2, [MarshalAs(UnmanagedType.Currency)] ref decimal betrag2, [MarshalAs(UnmanagedType.BStr)] ref string stsl3, [MarshalAs(UnmanagedType.Currency)] ref decimal betrag3);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_m_FreiesFeld(int nummer);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Refresh();
    }

    [Guid("92FDB833-923A-49BC-9901-C3070A4D36C2")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwBuchungsImport
    {
        /// <summary>
        /// Both outputs are out, so nothing is sent in and the callee alone fills them. Together
        /// with get_NextErrorDescription, this lets a caller read a sequence: one call to the First
        /// method, then repeated calls to the Next method.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FirstErrorDescription([MarshalAs(UnmanagedType.BStr)] out string str_Format, out int l_SG);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_NextErrorDescription([MarshalAs(UnmanagedType.BStr)] out string str_Format, out int l_SG);
    }

    [Guid("3700AB0F-688C-48A4-9F86-254AA8F6FC79")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwBuchungsabgleich
    {
        /// <summary>
        /// Both DateTime arguments become OLE DATE values, and the file name is passed as a BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DoAbgleich(int mandnr, DateTime wjDatum, DateTime periodeBis, [MarshalAs(UnmanagedType.BStr)] string fileName);
    }

    [Guid("F0818139-D2EB-45D1-BA34-DC970221A66D")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwBuchungskreisTool
    {
        /// <summary>
        /// check is marshaled as an unsigned 8-bit value, so it holds 0 to 255.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBuchungskreis(int bukreis, byte check);
    }

    [Guid("BDF5FC63-6AB5-11D2-ADF1-000083F3B333")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwFibuWJ
    {
        /// <summary>
        /// Several members here take an account number as a BSTR and return a plain int. Callers
        /// receive a raw int, not a bool, and must compare it themselves.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_m_VerdichtVerbindlichkeiten(int index);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_IsVerdichtKonto([MarshalAs(UnmanagedType.BStr)] string kontoNr);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_IsSachkonto([MarshalAs(UnmanagedType.BStr)] string kontoNr);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_IsDebitor([MarshalAs(UnmanagedType.BStr)] string kontoNr);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_IsKreditor([MarshalAs(UnmanagedType.BStr)] string kontoNr);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Refresh();

        /// <summary>
        /// Returns an int and also writes a second int back through the ref parameter, which must
        /// be initialized before the call.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_GetStandardBilanzSchema(ref int isMandantSchema);

        /// <summary>
        /// These DispIds are large and not in sequence with the others. Late-bound calls match on
        /// the exact value, so each must stay as declared.
        /// </summary>
        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_IsInWJ(DateTime datum);

        /// <summary>
        /// The returned interface pointer is wrapped as RwBilanzInfo, so every IRwBilanzInfo member
        /// can be called on the result without a cast.
        /// </summary>
        [DispId(1610743835)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RwBilanzInfo get_GetBInfo([MarshalAs(UnmanagedType.BStr)] string infoString);

        /// <summary>
        /// RwBilanzItem declares no members, so the result can only be held, passed on or cast to
        /// another interface.
        /// </summary>
        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RwBilanzItem get_GetBItem([MarshalAs(UnmanagedType.BStr)] string infoString);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int IsSteuerSchluesselValid([MarshalAs(UnmanagedType.BStr), In] string steuerSchluessel);
    }

    /// <summary>
    /// Like the other dual interfaces, its vtable layout follows the declaration order here, and
    /// its DispIds must match the object's.
    /// </summary>
    [Guid("BA0AFD76-60F7-4C8B-B2C8-083E39D6BFF6")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwKontenblatt
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoadBuchungen(int mandant, [MarshalAs(UnmanagedType.BStr)] string konto, DateTime wj, int periodevon, int periodeBis);

        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Setm_KontierzeileBelegNr2([MarshalAs(UnmanagedType.BStr)] string bnr);

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_KontierzInfo([MarshalAs(UnmanagedType.BStr), In] string sKey);

        /// <summary>
        /// The argument is an unsigned 32-bit value, unlike the signed int taken by
        /// IRwBuchungskreisTool.SetBuchungskreis.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBuchungskreis(uint buchungskreis);

        /// <summary>
        /// Passed as an interface pointer, so an object made with `new RwBuchungskreisTool()` can
        /// be handed over directly.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetBuchungskreisTool([MarshalAs(UnmanagedType.Interface)] RwBuchungskreisTool bukreis);
    }

    [Guid("0B537773-6C38-11D2-ADF1-000083F3B333")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwKreditorkonten
    {
        /// <summary>
        /// Both inputs are BSTRs, and the string result comes back as a BSTR.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_CreateKontoNummer([MarshalAs(UnmanagedType.BStr)] string nr, [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Returns the empty RwFibuKonto interface, so the caller gets a reference with no callable
        /// members.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RwFibuKonto get_SearchAndPosKonto([MarshalAs(UnmanagedType.BStr)] string kontoNr);
    }

    [Guid("1BB5D6C9-F4AF-11D2-AEE7-000083F3B333")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwOP
    {
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_m_SkontoProzentSatzStufe(int stufe);

        /// <summary>
        /// The DateTime argument is sent as an OLE DATE, and the int result is returned as is.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_m_TageUeberfaellig(DateTime vglDatum);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        DateTime get_m_MahnStufeDatumPos(int pos);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_m_MahnStufePos(int pos);

        /// <summary>
        /// All eight strings are sent one way as BSTRs, and nothing is read back.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetCPDDaten([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string branche, [MarshalAs(UnmanagedType.BStr)] string strasse, [MarshalAs(UnmanagedType.BStr)] string land, [MarshalAs(UnmanagedType.BStr)] string plz, [MarshalAs(UnmanagedType.BStr)] string ort, [MarshalAs(UnmanagedType.BStr)] string blz, [MarshalAs(UnmanagedType.BStr)] string konto);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_m_SkontoTage(int stufe);

        /// <summary>
        /// The DateTime is out-only. The callee writes an OLE DATE that becomes the caller's
        /// DateTime, and the method also returns an int.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_GetZahldauer(out DateTime pVal2);
    }

    /// <summary>
    /// Extends IEnumerable, so once a search method has run, a caller can use foreach over the
    /// object. Alternatively, the caller can index it with get_GetAt, which returns RwOP
    /// references.
    /// </summary>
    [Guid("1BB5D6C6-F4AF-11D2-AEE7-000083F3B333")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwOPSuche : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The restricted flag hides the member from
        /// late-bound browsing. The custom marshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, and `new` is needed because IEnumerable already declares GetEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Refresh();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SearchBelegNr([MarshalAs(UnmanagedType.BStr)] string kontonummer, [MarshalAs(UnmanagedType.BStr)] string bnr);

        /// <summary>
        /// The decimal is sent as CURRENCY, so a value outside the CURRENCY range fails with an
        /// OverflowException before the call reaches the object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SearchBetrag([MarshalAs(UnmanagedType.Currency)] decimal betrag);

        /// <summary>
        /// Each element comes back as RwOP, the only way this code shows to obtain one.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RwOP get_GetAt(int pos);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SearchBelegNrAndDatum([MarshalAs(UnmanagedType.BStr)] string kontonummer, [MarshalAs(UnmanagedType.BStr)] string bnr, DateTime ausziffDatumVon, DateTime ausziffDatumBis);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SearchBelegNr2([MarshalAs(UnmanagedType.BStr)] string kontonummer, [MarshalAs(UnmanagedType.BStr)] string belegnr);
    }

    /// <summary>
    /// Each getter/setter pair shares one DispId because the two are the read and write accessors
    /// of one indexed property. The int is the index, and the setter's last parameter is the new
    /// value.
    /// </summary>
    [Guid("549B0C2F-9053-4EFF-8541-15F883508924")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwPersKontoData
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_m_BankKonto(int nummer);
        /// <summary>
        /// [In] on the BSTR means the string is only sent, never copied back.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_m_BankKonto(int nummer, [MarshalAs(UnmanagedType.BStr), In] string pVal);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int get_m_Sortierschluessel(int index);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_m_Sortierschluessel(int index, [In] int pVal);


        /// <summary>
        /// Takes no arguments, so any changes must already have been made on the object through the
        /// setters.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UpdateData();

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        string get_m_Telefon([In] int nummer);
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_m_Telefon([In] int nummer, [MarshalAs(UnmanagedType.BStr), In] string pVal);
    }

    [Guid("0B53776D-6C38-11D2-ADF1-000083F3B333")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IRwSachkonten
    {
        /// <summary>
        /// Same signature shape as IRwKreditorkonten.get_SearchAndPosKonto, but under a different
        /// IID and DispId.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RwFibuKonto get_SearchAndPosKonto([MarshalAs(UnmanagedType.BStr)] string kontoNr);
    }

    /// <summary>
    /// FNonExtensible states that the object's IDispatch exposes only the members in its type
    /// description, so late-bound calls to other names fail.
    /// </summary>
    [Guid("89135769-ED1C-4AE8-AE44-D92F21E657D2")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IRwZahlungsSl
    {
        /// <summary>
        /// The index goes in, and the four ints are out-only, so the callee fills each of them.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetFesterTermin([In] int index, out int Von, out int Bis, out int Folgedatum, out int monat);
    }

    /// <summary>
    /// Shares the IID of IRWKontoAuflistung, and the CoClass attribute lets `new
    /// RWKontoAuflistung()` create RWKontoAuflistungClass. The result is then used through the
    /// interface.
    /// </summary>
    [ComImport]
    [Guid("BAA4DBB0-E7FF-4C52-8B44-2BD6C907A43A")]
    [CoClass(typeof(RWKontoAuflistungClass))]
    public interface RWKontoAuflistung : IRWKontoAuflistung
    {
    }

    /// <summary>
    /// The Guid is the class id used to create the object. FCanCreate marks the class as creatable,
    /// and ClassInterfaceType.None means no extra class interface is made, so callers reach it only
    /// through the listed interfaces.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0098B1BF-E28F-4158-A444-3885AAEF4912")]
    public class RWKontoAuflistungClass : IRWKontoAuflistung, RWKontoAuflistung
    {
        /// <summary>
        /// extern with InternalCall/Runtime means the method has no managed body, so the runtime
        /// forwards each call to the COM object. Each member must mirror the interface member with
        /// the same DispId and marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public extern virtual decimal get_m_AB(int jahr);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public extern virtual decimal get_m_Soll(int jahr);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public extern virtual decimal get_m_Haben(int jahr);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public extern virtual decimal get_m_Umbuchung(int jahr);
    }

    /// <summary>
    /// The same-IID, CoClass-tagged pattern as RWKontoAuflistung. It is also the type that
    /// IRwFibuWJ.get_GetBInfo returns.
    /// </summary>
    [ComImport]
    [Guid("C7D67748-50F1-4A70-A3F8-9611CAEAAE1B")]
    [CoClass(typeof(RwBilanzInfoClass))]
    public interface RwBilanzInfo : IRwBilanzInfo
    {
    }

    /// <summary>
    /// Creatable class behind RwBilanzInfo. Its extern members mirror IRwBilanzInfo, including the
    /// ref and Currency marshaling on GetPos and GetPos5Jahre.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0B537765-6C38-11D2-ADF1-000083F3B333")]
    public class RwBilanzInfoClass : IRwBilanzInfo, RwBilanzInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        public extern virtual void LoadBilanz(int mandant, int mandantSchema, int bilanzSchema, DateTime wjDatum, int periodeBis, [In] short bilanzArt, [In] int anzahlJahre, [In] int konsolidierung, [In] int Auswertungskreis);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        public extern virtual void ReloadAll();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetFirstBilanzPosition(ref int pos, int jahreZuBeachten);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        public extern virtual void GetNextBilanzPosition(int curPos, ref int nextpos, int jahreZuBeachten);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        public extern virtual void GetPos(int bpos, [MarshalAs(UnmanagedType.BStr)] ref string format, [MarshalAs(UnmanagedType.BStr)] ref string gliederung, [MarshalAs(UnmanagedType.BStr)] ref string bezeichnung, [MarshalAs(UnmanagedType.Currency)] ref decimal wert, [MarshalAs(UnmanagedType.Currency)] ref decimal vjwert);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void GetPos5Jahre(int bpos, [MarshalAs(UnmanagedType.BStr)] ref string format, [MarshalAs(UnmanagedType.BStr)] ref string gliederung, [MarshalAs(UnmanagedType.BStr)] ref string bezeichnung, [MarshalAs(UnmanagedType.Currency)] ref decimal wert, [MarshalAs(UnmanagedType.Currency)] ref decimal wert1, [MarshalAs(UnmanagedType.Currency)] ref decimal wert2, [MarshalAs(UnmanagedType.Currency)] ref decimal wert3, [MarshalAs(UnmanagedType.Currency)] ref decimal wert4);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        public extern virtual string get_m_Bereich(int bilanzPosition);
    }

    /// <summary>
    /// Declares no members. A reference of this type can only be stored, passed on or cast to
    /// another interface.
    /// </summary>
    [Guid("C69AA526-51B5-4B31-A687-48EB2722BDD2")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface RwBilanzItem
    {
    }

    /// <summary>
    /// The same-IID, CoClass-tagged pattern, so `new RwBuchung()` creates RwBuchungClass.
    /// </summary>
    [ComImport]
    [Guid("6B77D53F-B21A-4C98-B2EF-7B233B7EED89")]
    [CoClass(typeof(RwBuchungClass))]
    public interface RwBuchung : IRwBuchung
    {
    }

    /// <summary>
    /// Each extern member forwards to the COM object, and its DispId matches the one in IRwBuchung.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("36C1465A-9875-452A-8D9A-23E24EBE0930")]
    public class RwBuchungClass : IRwBuchung, RwBuchung
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        public extern virtual void SeekKontierZeile(int pos);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(19)]
        public extern virtual void SplitBetraege([MarshalAs(UnmanagedType.BStr)] string waehrung, ref double bruttobetrag, [MarshalAs(UnmanagedType.BStr)] ref string stsl1, [MarshalAs(UnmanagedType.Currency)] ref decimal betrag1, [MarshalAs(UnmanagedType.BStr)] ref string stsl2, [MarshalAs(UnmanagedType.Currency)] ref decimal betrag2, [MarshalAs(UnmanagedType.BStr)] ref string stsl3, [MarshalAs(UnmanagedType.Currency)] ref decimal betrag3);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual string get_m_FreiesFeld(int nummer);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(25)]
        public extern virtual void Refresh();
    }

    /// <summary>
    /// The same-IID, CoClass-tagged pattern, so `new RwBuchungsImport()` creates
    /// RwBuchungsImportClass.
    /// </summary>
    [ComImport]
    [Guid("92FDB833-923A-49BC-9901-C3070A4D36C2")]
    [CoClass(typeof(RwBuchungsImportClass))]
    public interface RwBuchungsImport : IRwBuchungsImport
    {
    }

    /// <summary>
    /// The members keep the out-only BSTR and int marshaling of IRwBuchungsImport.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("1BB5D6CD-F4AF-11D2-AEE7-000083F3B333")]
    [ComImport]
    public class RwBuchungsImportClass : IRwBuchungsImport, RwBuchungsImport
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_FirstErrorDescription([MarshalAs(UnmanagedType.BStr)] out string str_Format, out int l_SG);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_NextErrorDescription([MarshalAs(UnmanagedType.BStr)] out string str_Format, out int l_SG);
    }

    /// <summary>
    /// The same-IID, CoClass-tagged pattern, so `new RwBuchungsabgleich()` creates
    /// RwBuchungsabgleichClass.
    /// </summary>
    [ComImport]
    [Guid("3700AB0F-688C-48A4-9F86-254AA8F6FC79")]
    [CoClass(typeof(RwBuchungsabgleichClass))]
    public interface RwBuchungsabgleich : IRwBuchungsabgleich
    {
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D0772C74-ACF4-4858-84DF-6FCD55581034")]
    public class RwBuchungsabgleichClass : IRwBuchungsabgleich, RwBuchungsabgleich
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        public extern virtual void DoAbgleich(int mandnr, DateTime wjDatum, DateTime periodeBis, [MarshalAs(UnmanagedType.BStr)] string fileName);
    }

    /// <summary>
    /// The same-IID, CoClass-tagged pattern. An instance made with `new RwBuchungskreisTool()` is
    /// what IRwKontenblatt.SetBuchungskreisTool takes.
    /// </summary>
    [ComImport]
    [Guid("F0818139-D2EB-45D1-BA34-DC970221A66D")]
    [CoClass(typeof(RwBuchungskreisToolClass))]
    public interface RwBuchungskreisTool : IRwBuchungskreisTool
    {
    }

    /// <summary>
    /// Creatable class behind RwBuchungskreisTool. Its single method keeps the int and byte
    /// marshaling of the interface.
    /// </summary>
    [ComImport]
    [Guid("EB7EFACE-4BD0-49F8-BB5B-93B30BF6DA76")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RwBuchungskreisToolClass : IRwBuchungskreisTool, RwBuchungskreisTool
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void SetBuchungskreis(int bukreis, byte check);
    }

    /// <summary>
    /// Declares no members. It is the return type of both get_SearchAndPosKonto methods, so those
    /// results cannot be used without a cast to another interface.
    /// </summary>
    [Guid("CDA5A4A8-5039-404F-B792-B7C6C5C577B8")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface RwFibuKonto
    {
    }

    /// <summary>
    /// Shares the IID of IRwOP but has no CoClass attribute, so it cannot be created with `new`.
    /// References come from methods that return it, such as IRwOPSuche.get_GetAt.
    /// </summary>
    [ComImport]
    [Guid("1BB5D6C9-F4AF-11D2-AEE7-000083F3B333")]
    public interface RwOP : IRwOP
    {
    }

}
