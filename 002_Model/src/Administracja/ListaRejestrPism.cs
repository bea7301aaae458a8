/*
 * Gives access to the register of letters and to the signatures on a single letter. The register
 * table and the PDF signature helper are each created on first use and then cached. Signature rows
 * for a letter, however, are read from the database on every call.
 */
#region

using System;
using System.Data;
using DBWrapper.Administracja;

#endregion

namespace Model.Administracja
{
    public class ListaRejestrPism : Common.AbstractDomainClass
    {
        #region Dependencies

        /// <summary>
        /// Created in the constructor and used by every data-reading member of this class.
        /// </summary>
        private DBListaRejestrPism _dbListaRejestrPism;

        #endregion

        #region Private Properties

        private DataTable _listaRejestrPismTable;
        private DataTable _podpisyTabela;
        private PdfSignature _podpisy;

        #endregion

        #region Public Properties

        /// <summary>
        /// ListaRejestrPism tabela z rejestrami pism
        /// </summary>
        public DataTable ListaRejestrPismTable
        {
            // The first access runs the query; later reads return the cached table and do not pick
            // up database changes.
            get
            {
                if (_listaRejestrPismTable == null)
                {
                    _listaRejestrPismTable = _dbListaRejestrPism.GetRejestrPism();
                }

                return _listaRejestrPismTable;
            }
        }

        #endregion

        /// <summary>
        /// One shared PdfSignature per list, created on first access, so a PDF loaded into it stays
        /// loaded between reads.
        /// </summary>
        public PdfSignature Podpisy
        {
            get
            {
                if(_podpisy == null)
                {
                    _podpisy = new PdfSignature();
                }
                return _podpisy;
            }
        }

        public ListaRejestrPism()
        {
            _dbListaRejestrPism = new DBListaRejestrPism();
        }

        /// <summary>
        /// No caching here: each call queries the signatures for the given letter ID again.
        /// </summary>
        public DataTable GetPodpisyTabela(Guid pismoID)
        {
            return _dbListaRejestrPism.GetPodpisyPisma(pismoID);
        }
    }
}
