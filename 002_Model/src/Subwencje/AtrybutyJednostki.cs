/*
 * Declares one unit attribute, GminaGornicza, valued 0.
 */
namespace Model.Subwencje
{
    public enum AtrybutyJednostki { GminaGornicza };
}
