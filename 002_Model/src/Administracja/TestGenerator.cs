namespace Model.Administracja
{
    /// <summary>
    /// The "Test generator" of AbstractDaneKontrolneGenerator.Kody: runs the generator's steps
    /// (progress, the list of control values) without reading any data, so it adds no values.
    /// </summary>
    public class TestGenerator : AbstractDaneKontrolneGenerator
    {
        public override void PobierzDane()
        {
            onProgressStart("Trwa generowanie danych kontrolnych ...", 0, true);
            onProgressStop();
        }
    }
}
