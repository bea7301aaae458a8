/*
 * Describes one signature on a letter: owner, expiry, thumbprint and validity text.
 */
using System;
using Microsoft.SqlServer.Server;


namespace Model.Administracja
{
    public class PodpisPisma
    {
        public Guid ID { get; private set; }
        public string Wlasciciel { get; set; }
        public DateTime WaznyDo { get; set; }
        public object DataZlozeniaPodpisu { get; set; }
        public string Thumbprint { get; set; }
        public string Prawidlowy { get; set; }
      



        public PodpisPisma()
        {
            // Each new instance generates its own ID, which callers cannot set.
            ID = Guid.NewGuid();
        }
        
    }

    
}
