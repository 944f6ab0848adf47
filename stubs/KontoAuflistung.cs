// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class KontoAuflistung : RWKontoAuflistung
{
    public Dictionary<int, (decimal AB, decimal Soll, decimal Haben, decimal Umbuchung)> Jahre = new();

    public decimal get_m_AB(int jahr) => Jahre.GetValueOrDefault(jahr).AB;

    public decimal get_m_Soll(int jahr) => Jahre.GetValueOrDefault(jahr).Soll;

    public decimal get_m_Haben(int jahr) => Jahre.GetValueOrDefault(jahr).Haben;

    public decimal get_m_Umbuchung(int jahr) => Jahre.GetValueOrDefault(jahr).Umbuchung;
}
