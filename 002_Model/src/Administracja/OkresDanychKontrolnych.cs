/*
 * Holds a Guid together with a RokKwartal text.
 */
using System;

namespace Model.Administracja
{
    public class OkresDanychKontrolnych
    {
        public Guid ID { get; set; }
        public string RokKwartal { get; set; }

        public OkresDanychKontrolnych()
        {
        }
    }
}
