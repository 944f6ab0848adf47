// Stand-in for the accounting component's COM server, which runs on Windows only; it is not the component.
namespace afibu.StandIn;

public class ZahlungsSl : IRwZahlungsSl
{
    public List<(int Von, int Bis, int Folgedatum, int Monat)> FesteTermine = new();

    public void GetFesterTermin(int index, out int Von, out int Bis, out int Folgedatum, out int monat)
        => (Von, Bis, Folgedatum, monat) = FesteTermine[index];
}
