/*
 * Lists the destinations a data export can target, numbered from zero in declaration order.
 */
namespace Model.Administracja
{
    public enum EksportDanychDo
    {
        Simik,
        Sindbad,
        Statistica,
        GUS,
        SkonsolidowaneBudzety
    }
}
