/// <summary>
/// A plain data holder with four string properties: Regon, GUS, MSWIA and Nazwa.
/// </summary>
public class PozycjaDoPobrania
{
    public string Regon { get; set; }
    public string GUS { get; set; }
    public string MSWIA { get; set; }
    public string Nazwa { get; set; }
}
