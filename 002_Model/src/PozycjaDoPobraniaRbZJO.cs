/// <summary>
/// A plain data holder with two string properties: Regon and Lp.
/// </summary>
public class PozycjaDoPobraniaRbZJO
{
    public string Regon { get; set; }
    public string Lp { get; set; }
}
