using System;
using System.Collections.Generic;
using System.Linq;

namespace Commun.Various.UndoRedoBuffer
{
   /// <summary>
   /// Classe utilitaire pour gerer un UndoRedoBuffer generique
   /// </summary>
   public class GenericUndoRedoBuffer<T>
      where T : class
   {
      // on init le currentState à null qui sera la marque de la fin de l'historique précedent donc utilisé dans le Push()
      private LinkedListNode<T> currentState;
      // delegate pour gerer l'état courant dans le Push
      public delegate T currentStateProviderDelegate();
      // delegate pour une methode fournissant l'état courant pas vif
      private currentStateProviderDelegate m_getCurrentStateDelegate;

      /// <summary>
      /// Without a size, the history is bounded only by Int32.MaxValue.
      /// </summary>
      public GenericUndoRedoBuffer( currentStateProviderDelegate currentStateGetter ) :
         this( currentStateGetter, Int32.MaxValue )
      {
      }

      private LinkedList<T> history = new LinkedList<T>(); // on definit la liste de type linked list (simple)

      public GenericUndoRedoBuffer( currentStateProviderDelegate currentStateGetter, int size )
      {
         if( size < 1 )
            throw new ArgumentOutOfRangeException();
         if( currentStateGetter == null )
            throw new ArgumentNullException();

         HistoryMaxSize = size;
         m_getCurrentStateDelegate = currentStateGetter;
      }

      // propriété donnant le nombre maximum de noeuds (status) conservés dans l'historique
      public int HistoryMaxSize
      {
         get;
         set;
      }
      // effacement des editions effectuées préalablement
      public void ClearHistory()
      {
         history.Clear();    // suppression de l'historique
         currentState = null;    // on remet l'état courant à null
      }
      /// <summary>
      /// Méthode ajoutant une action ( state ) à la liste
      /// </summary>
      /// <param name="value"></param>
      public void Push( T value )
      {
         if( value == null )
            throw new ArgumentNullException();

         // Pushing after an undo drops every state after the current one, so redo is no longer
         // possible. When currentState is null, the whole list is cleared.
         while( history.Last != currentState )
            history.RemoveLast();

         // efface les noeuds en trop lorsque l'hitorique est plein
         if( history.Count == HistoryMaxSize )
            history.RemoveFirst();

         // si on n'est pas dans un push pris au millieu de l'historique ( current==null correspond à un debut ou de la fin de l'historique) 
         if( currentState != null && currentState.List != null )
            history.AddAfter( currentState, value );
         else
            history.AddLast( value );

         currentState = history.Last;
      }

      // les propriétés pour voir s'il y undo/redo disponibilité
      public bool CanUndo
      {
         get
         {
            return currentState != null && (currentState == history.Last || currentState.Previous != null);
         }
      }
      public bool CanRedo
      {
         get
         {
            return history.Count != 0 && (currentState == null || currentState != history.Last);
         }
      }
      // methode d'undo

      public T Undo()
      {
         if( !CanUndo )
            throw new InvalidOperationException();
         // At the newest state, the live state from the delegate is pushed first so Redo can come
         // back to it. The value returned is the state before it.
         if( currentState == history.Last )
         {
            T currentStateValue = m_getCurrentStateDelegate();
            Push( currentStateValue );
         }

         currentState = currentState.Previous;
         return currentState.Value;
      }
      // methode do redo
      public T Redo()
      {
         if( !CanRedo )
            throw new InvalidOperationException();
         T valueToReturn = currentState.Next.Value;
         // Redoing onto the last node removes that node, since it is the live state saved by Undo.
         // currentState is then Last again, so the next Undo pushes the live state anew.
         if( currentState.Next == history.Last )
         {
            history.RemoveLast();
            return valueToReturn;
         }
         else
         {
            currentState = currentState.Next;
            return valueToReturn;
         }
      }
   }
}
