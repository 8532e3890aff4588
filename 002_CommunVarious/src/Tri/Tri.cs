using System.Collections.Generic;

namespace Commun.Various.Tri
{
   /// <summary>
   /// Tri quick_sort abstrait, il faut redefinir la fonction de comparaison entre element (type T)
   /// Tri decrit sur :
   ///   http://www.itrio.net/cours/algo/tri.php
   ///   http://fr.wikipedia.org/wiki/Quicksort
   /// </summary>
   /// 
   public abstract class QuickSort<T>
   {
      /// <summary>
      /// Tableau rangé
      /// </summary>
      private List<T> _array;

      /// <summary>
      /// Méthode qui doit être implémentée
      /// Méthode permettant de comparer deux objets de type T
      /// doit renvoyer un entier positif si la valeur est supérieure
      /// renvoie un entier négatif sinon
      /// </summary>
      /// <param name="obj1">noeud 1</param>
      /// <param name="obj2">noeud 2</param>
      /// <returns>valeur positive si obj1 est supérieur, valeur négative sinon</returns>
      public abstract int Compare( T obj1, T obj2 );

      /// <summary>
      /// Tableau rangé
      /// </summary>
      protected List<T> Array
      {
         get
         {
            return _array;
         }
         set
         {
            _array = value;
         }
      }

      /// <summary>
      /// The list is not copied. Sort reorders it in place and returns the same instance.
      /// </summary>
      public QuickSort( List<T> coll )
      {
         _array = coll;
      }

      protected T m_tTemp;   // memoire temporaire

      // echanges des 2 indices du tableau => les valeurs sont inversées 
      protected virtual bool EchangeArray( int iIndI, int iIndJ )
      {
         m_tTemp = Array[iIndI];
         Array[iIndI] = Array[iIndJ];
         Array[iIndJ] = m_tTemp;

         return true;
      } // EchangeArray()

      /// <summary>
      /// This relies on m_tTemp, as left by Partition and the last EchangeArray, still holding the
      /// value first read at iIndI. Overrides must keep that true.
      /// </summary>
      protected virtual bool PermuteArray( int iIndI, int iIndJ, int iIndEnd, int iIndTemp )
      {
         Array[iIndJ] = Array[iIndI];
         Array[iIndI] = Array[iIndEnd];
         Array[iIndEnd] = m_tTemp;

         return true;
      } // PermuteArray()


      // retourne le tableau trié
      public virtual List<T> Sort()
      {
         if( Array == null )
            return null;

         // A null list returns null. An empty list calls QSort(0, -1), which does nothing.
         QSort( 0, Array.Count - 1 );

         return Array;
      }

      // Tri rapide
      private void QSort( int startIndex, int endIndex )
      {
         if( endIndex > startIndex )
         { // Sélection du pivot et placement aux bonnes positions :
            int boundary = Partition( startIndex, endIndex );
            QSort( startIndex, boundary - 1 ); // Sous-tableau avant le pivot
            QSort( boundary + 1, endIndex ); // Sous-tableau après le pivot
         }
      }

      private int Partition( int startIndex, int endIndex )
      {
         int i = -1;
         int j = -1;
         T pivot;
         int TempIndex = -1;

         // This is a Hoare-style scan with the last element as pivot. i moves right past smaller
         // elements and j moves left past larger ones.
         i = startIndex - 1;   // comparaison des elements gauche à partiir de (début - 1) 
         j = endIndex;      // comparaison des elements gauche droit à partiir de (fin)
         pivot = Array[endIndex]; // L'élément pivot est le dernier du tableau

         while( true )
         {
            // on incrémente l'indice gauche
            for( ; CompareLeft( Array[++i], pivot ) && (i < endIndex); )
               ;

            // j stops at startIndex at the latest, so it never reads before the range. i stops at
            // endIndex at the latest, because the pivot is not smaller than itself.
            do j--;
            while( CompareRight( Array[j], pivot ) && (j > startIndex) );


            // These record the element at i before the swap. When the loop exits with i >= j, that
            // value is the one PermuteArray moves to endIndex.
            TempIndex = i;
            m_tTemp = Array[TempIndex];

            // The swap also runs when the indices have crossed. PermuteArray undoes it, then moves
            // the pivot to i and the element from i to endIndex. i is the pivot's final position.
            EchangeArray( i, j );

            if( i >= j )
               break;
         } // while()

         PermuteArray( i, j, endIndex, TempIndex );

         return i;
      }

      /// <summary>
      /// Méthode appelée pour la comparaison d'objets de la gauche
      /// </summary>
      /// <param name="obj1">élément à gauche</param>
      /// <param name="obj2">référence</param>
      /// <returns>true = obj1 est inférieur à la référence</returns>
      private bool CompareLeft( T obj1, T obj2 )
      {
         // Elements equal to the pivot stop both scans, so they are swapped across and end up on
         // both sides.
         return (Compare( obj1, obj2 ) < 0);
      }

      /// <summary>
      /// Méthode appelée pour la comparaison d'objets de la droite
      /// </summary>
      /// <param name="obj1">élément à droite</param>
      /// <param name="obj2">référence</param>
      /// <returns>true = obj1 est supérieur à la référence</returns>
      private bool CompareRight( T obj1, T obj2 )
      {
         return (Compare( obj1, obj2 ) > 0);
      }
   } // QuickSort

   /// <summary>
   /// Class permettant de realiser un tri de 2 listes (le tri est fait sur une des listes, application aux couches)
   /// signifie que si effet de tri :
   /// [6][2] => [2][6]
   /// </summary>
   /// <typeparam name="T"></typeparam>
   public abstract class QuickSort2Tab<T, T2> : QuickSort<T>
   {
      // second tableau
      private List<T2> _array2;
      // objet temporaire
      private T2 m_objTemp2;

      #region Constructeurs

      /// <summary>
      /// Constructeur qui prend en parametre le 2eme tableau
      /// </summary>
      /// <param name="lstT"></param>
      /// <param name="lstObject2"></param>
      public QuickSort2Tab( List<T> lstT, List<T2> lstObject2 )
         : base( lstT )
      {
         // on duplique le tableau
         _array2 = new List<T2>( lstObject2 );
      }

      #endregion

      protected List<T2> Array2
      {
         get
         {
            return _array2;
         }
         set
         {
            _array2 = value;
         }
      }

      #region Méthodes

      /// <summary>
      /// Méthode récupérant le tri de la liste 2
      /// </summary>
      /// <returns></returns>
      public List<T2> GetSecondListSorted()
      {
         // This returns the internal copy made in the constructor; the list passed in is left
         // unchanged. The first list, by contrast, is sorted in place. The second list needs at
         // least as many items as the first.
         return Array2;
      }

      // echanges des 2 indices du tableau => les valeurs sont inversées
      protected override bool EchangeArray( int iIndI, int iIndJ )
      {
         // on les echange sur le premier tableau (mère dont le tri doit être fait)
         T temp = Array[iIndI];
         // Every move in the first list is repeated at the same indices in the second, so pairs
         // stay aligned. Keys [6][2] with values [a][b] give [2][6] and [b][a].
         Array[iIndI] = Array[iIndJ];
         Array[iIndJ] = temp;

         // idem pour le second tableau
         m_objTemp2 = Array2[iIndI];
         // m_objTemp2 must keep the value first read at iIndI, because PermuteArray writes it to
         // iIndEnd.
         Array2[iIndI] = Array2[iIndJ];
         Array2[iIndJ] = m_objTemp2;

         return true;
      } // EchangeArray()

      protected override bool PermuteArray( int iIndI, int iIndJ, int iIndEnd, int iIndTemp )
      {
         Array[iIndJ] = Array[iIndI];
         Array[iIndI] = Array[iIndEnd];
         Array[iIndEnd] = m_tTemp;

         Array2[iIndJ] = Array2[iIndI];
         Array2[iIndI] = Array2[iIndEnd];
         Array2[iIndEnd] = m_objTemp2;

         return true;
      } // PermuteArray()
      #endregion
   } // QuickSort2Tab

   /// <summary>
   /// Tri Integer d'un tableau avec un autre Object
   /// </summary>
   public class QuickSort2TabInt<T2> : QuickSort2Tab<int, T2>
   {
      #region Constructeurs

      /// <summary>
      /// Constructeur avec le tableau sur lequel doit etre effectué le tri
      /// </summary>
      /// <param name="lstInt"></param>
      /// <param name="lstObject2"></param>
      public QuickSort2TabInt( List<int> lstInt, List<T2> lstObject2 )
         : base( lstInt, lstObject2 )
      {
      }

      #endregion

      #region Methodes

      /// <summary>
      /// Comparaison entre 2 entiers
      /// </summary>
      /// <param name="obj1">entier 1</param>
      /// <param name="obj2">entier 2</param>
      public override int Compare( int obj1, int obj2 )
      {
         // Comparing instead of subtracting stays correct even for int.MinValue against
         // int.MaxValue, where a subtraction would overflow.
         if( obj1 < obj2 )
            return -1;
         else if( obj1 > obj2 )
            return 1;

         return 0;
      }

      #endregion
   } // QuickSort2TabInt

   /// <summary>
   /// Tri Integer d'un tableau d'Integer
   /// </summary>
   public class QuickSortInt : QuickSort<int>
   {
      #region Constructeurs

      /// <summary>
      /// Constructeur avec le tableau sur lequel doit etre effectué le tri
      /// </summary>
      /// <param name="lstInt"></param>
      public QuickSortInt( List<int> lstInt )
         : base( lstInt )
      {
      }

      #endregion

      #region Methodes

      /// <summary>
      /// Comparaison entre 2 entiers
      /// </summary>
      /// <param name="obj1">entier 1</param>
      /// <param name="obj2">entier 2</param>
      public override int Compare( int obj1, int obj2 )
      {
         if( obj1 < obj2 )
            return -1;
         else if( obj1 > obj2 )
            return 1;

         return 0;
      }

      #endregion
   } // QuickSortInteger


   /// <summary>
   /// Tri string d'un tableau de string
   /// </summary>
   public class QuickSortString : QuickSort<string>
   {
      #region Constructeurs

      /// <summary>
      /// Constructeur avec le tableau sur lequel doit etre effectué le tri
      /// </summary>
      /// <param name="lstString"></param>
      public QuickSortString( List<string> lstString )
         : base( lstString )
      {
      }

      #endregion Constructeurs

      #region Methodes

      /// <summary>
      /// Comparaison entre 2 string
      /// </summary>
      /// <param name="obj1">string 1</param>
      /// <param name="obj2">string 2</param>
      public override int Compare( string obj1, string obj2 )
      {
         // A null obj1 throws NullReferenceException. String.CompareTo orders by the current
         // culture.
         return obj1.CompareTo( obj2 );
      }

      #endregion
   } // QuickSortString
} // Tri
