/*
 * Declares, inside the partial RbZ class, a private nested set of string constants that only code
 * within RbZ can reference.
 */
using LS.Data.Model.Helpers;
using Model.Core;
using Model.Helpers;
using Model.Helpers.Extensions;

namespace Model.Sprawozdania
{
   public partial class RbZ : SprawozdanieJOP
   {
      /// <summary>
      /// Each value is const, so it is compiled into every place that uses it.
      /// </summary>
      private static class KodSzablonuImportu
      {
         public const string RBZE = "RBZE";

         public const string RBZF = "RBZF";

         public const string RBZO = "RBZO";

         public const string RBZC = "RBZC";

         public const string RBZD = "RBZD";
      }

   }
}
