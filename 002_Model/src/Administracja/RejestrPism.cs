/*
 * Holds one register entry: description, date received and the letters it contains.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;

namespace Model.Administracja
{
    public class RejestrPism
    {
        public Guid ID { get; private set; }
        public string Opis { get; private set; }
        public DateTime DataOtrzymania { get; private set; }
        public List<Pismo> Pisma { get; set; }

        public RejestrPism(string opis, DateTime dataOtrzymania)
        {
            // The ID, description and date are fixed at construction; Pisma stays null until it is
            // assigned.
            ID = Guid.NewGuid();

            Opis = opis;
            DataOtrzymania = dataOtrzymania;
        }

    }
}
