/*
 * Abstract base for creators that make a planning document; each subclass returns the dictionary
 * ID of the document category it creates.
 */
using Model.Common;
using System;

namespace Model.Uchwaly.Kreatory
{
    public abstract class KreatorTworzacyDokumentPlanistyczny : AbstractKreator
    {
        /// <summary>
        /// Subclasses return the ID of a dictionary item, not a hard-coded value.
        /// </summary>
        public abstract Guid PodajKategorieTworzonegoDokumentu();

        public KreatorTworzacyDokumentPlanistyczny(Element element) : base(element) { }
        public KreatorTworzacyDokumentPlanistyczny(Lista lista) : base(lista) { }
        public KreatorTworzacyDokumentPlanistyczny(Lista lista, Element element) : base(lista, element) { }
    }
}
