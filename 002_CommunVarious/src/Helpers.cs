/*
 * Static helpers that turn empty strings into null, write objects to XML files and read them back,
 * number labels so they are unique, and dispose every item of a list. Each WriteToXml overload
 * builds an XmlSerializer from the object's runtime type, with optional extra types, and hands it
 * to SerializeToXml, which opens and closes the file. Each ReadFromXml overload builds a
 * serializer from the type it is given and hands it to DeserializeFromXml in the same way.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Commun.Various
{
   // -----------------------
   // - Classe utilitaire
   // -----------------------
   public class Helpers
   {
      /// <summary>
      /// Only "" becomes null; null and non-empty strings are left as they are, and the caller's
      /// variable is updated through ref.
      /// </summary>
      public static void MakeNullIfEmpty(ref string text)
      {
         if( text != null && text.Length == 0 )
            text = null;
      }
#region Serialization
      // -----------------------
      // - Serialisation Xml
      // -----------------------
      public static void SerializeToXml( XmlSerializer serializer, Object obj, string file_pathname )
      {
         // All three arguments are required; a null throws before any file is created.
         if( serializer == null || obj == null || file_pathname == null )
            throw new ArgumentNullException();

         // StreamWriter creates the file or overwrites it, and the using block closes it even when
         // Serialize throws.
         using( TextWriter writer = new StreamWriter( file_pathname ) )
         {
            serializer.Serialize( writer, obj );
         }
      }
      // Serializer implicite
      public static void WriteToXml( Object obj, string file_pathname )
      {
         if( obj == null || file_pathname == null )
            throw new ArgumentNullException();

         // The serializer is built from the runtime type, so a derived object is written with its
         // own type as the root.
         SerializeToXml( new XmlSerializer( obj.GetType() ), obj, file_pathname );
      }
      // Serializer avec extra types
      public static void WriteToXml( Object obj, string file_pathname, System.Type[] extra_types )
      {
         if( obj == null || file_pathname == null || extra_types == null )
            throw new ArgumentNullException();

         // The extra types let the serializer handle members whose runtime type differs from their
         // declared type.
         SerializeToXml( new XmlSerializer( obj.GetType(), extra_types ), obj, file_pathname );
      }

      // -----------------------
      // - Deserialisation Xml
      // -----------------------
      public static Object DeserializeFromXml( XmlSerializer serializer, string file_pathname )
      {
         if( serializer == null || file_pathname == null )
            throw new ArgumentNullException();

         Object obj = null;
         // The using block closes the file even when Deserialize throws.
         using( TextReader reader = new StreamReader( file_pathname ) )
         {
            obj = serializer.Deserialize( reader );
         }
         // The result is untyped, so the caller casts it to the type that was passed to the
         // serializer.
         return obj;
      }
      // Deserialiser implicite
      public static Object ReadFromXml( System.Type object_type, string file_pathname )
      {
         if( object_type == null || file_pathname == null )
            throw new ArgumentNullException();
         return DeserializeFromXml( new XmlSerializer( object_type ), file_pathname );
      }
      // Deserialiser avec extra types
      public static Object ReadFromXml( System.Type object_type, string file_pathname, System.Type[] extra_types )
      {
         if( object_type == null || file_pathname == null || extra_types == null )
            throw new ArgumentNullException();
         return DeserializeFromXml( new XmlSerializer( object_type, extra_types ), file_pathname );
      }
#endregion

      /// <summary>
      /// Appends a counter in parentheses, or increments one already there: "Layer" gives "Layer
      /// (1)", and "Layer (3)" gives "Layer (4)". A null label throws on EndsWith.
      /// </summary>
      public static string BuildUniqueName( string label )
      {
         // calcul du compteur en fonction du label
         int compteur = 1;
         if( label.EndsWith( ")" ) )
         {
            int pos = label.LastIndexOf( "(" );
            if( pos != -1 )
            {
               // Takes the text between the last "(" and the final ")". For "Layer (3)", pos is 6
               // and the length is 9-6-2=1, which gives "3".
               string str = label.Substring( pos + 1, label.Length - pos - 2 );
               try
               {
                  compteur = Convert.ToInt32( str ) + 1;
               }
               catch
               {
                  // Empty, non-numeric or overflowing text, such as "Layer (x)", restarts the
                  // count at 1.
                  compteur = 1;
               }
               label = label.Substring( 0, pos );
               // Removes one space before the "(", so the label is not written with a double
               // space, as in "Layer  (4)".
               if( label.EndsWith( " " ) && label.Length > 1 )
                  label = label.Substring( 0, label.Length - 1 );
            }
         }

         return string.Format( "{0} ({1})", label, compteur );
      }

      /// <summary>
      /// Items are disposed in list order and stay in the list; null items are skipped by the ?.
      /// operator.
      /// </summary>
      public static void DisposeList<T>( List<T> liste ) where T : IDisposable
      {
         if( liste == null )
            return;
         foreach( var item in liste )
         {
            IDisposable disposable = item as IDisposable;
            disposable?.Dispose();
         }
      }
   }
}
