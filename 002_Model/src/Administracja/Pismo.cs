/*
 * Holds one stored letter: its bytes, name, signed flag and signature list.
 */
using System;
using System.Collections.Generic;

namespace Model.Administracja
{
    public class Pismo
    {
        public Guid ID { get; private set; }
        public Guid RejestrPismID { get; set; }
        public Byte[] PismoDane { get; set; }
        public string Nazwa { get; set; }
        public bool Podpisany { get; set; }
        public List<PodpisPisma> PodpisyLista { get; set; }

        public Pismo()
        {
            // Each new letter gets a fresh ID; PodpisyLista stays null until it is assigned.
            ID = Guid.NewGuid();
        }
    }
}
