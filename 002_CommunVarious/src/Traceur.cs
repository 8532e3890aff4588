using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace Commun.Various
{
   /// <summary>
   /// Classe implementant le traceur (application SCADA).
   /// Classe implementant le pattern du singleton et qui est 
   /// basee sur une RichTextBox afin d'apporter la veritable notion de traceur.
   /// Cela permet l'acces a un fichier de trace sur disque tout en permettant
   /// la visualisation en temps reel du trace.
   /// 
   /// Le traceur est une Singleton. L'acces au traceur unique est donne par
   /// la propriete statique Instance.
   /// L'utilisation du traceur se fait comme avec Trace/Debug
   /// avec quelques enrichissements :
   ///   Traceur.Info(msg)             : affiche un message d'information
   ///   Traceur.Warning(msg)          : affiche un message de warning
   ///   Traceur.WarningAndFail(msg)   : affiche un message de warning
   ///   Traceur.Error(msg)            : affiche un message d'erreur
   ///   Traceur.Assert(condition)     : assert non bloquant
   ///   Traceur.Assert(condition,msg) : assert non bloquant
   ///   Traceur.Fail(msg)             : trace un echec
   /// 
   /// Le traceur peut être piloté a l'aide des commandes suivantes :
   ///   Traceur.Vide() : vide le contenu du traceur
   /// 
   /// Pour finir, le traceur contient les fonctions d'enregistrement de trace dans un fichier.
   /// Le fichier par defaut est Traceur.rtf, fichier mis dans le répertoire de l'assembly
   /// (on peut changer le nom du fichier et son repertoire avec les proprietes
   ///  Path et FileName).
   /// Le fait d'utiliser un format rtf rend aisément la lecture d'un tel fichier.
   /// 
   /// Le traceur peut conserver les fichiers precedents de maniere circulaire (NbHistorique).
   /// L'enregistrement dans le fichier de trace se fait aux différentes occasions suivantes :
   ///   - Appel explicite de Traceur.SauveFichier()
   ///   - Appel explicite de Traceur.SauveFichierEtOuvre(), ce qui déclanche l'ouverture du fichier
   ///   
   /// </summary>
   public class Traceur : System.Windows.Forms.RichTextBox
   {
      #region Champs
      // Unique instance of Singleton pattern
      private static Traceur M_instance = null;
      /// <summary>
      /// This is an int rather than a bool because Interlocked only works on int here. It is 1
      /// while a dialog is in progress and 0 otherwise.
      /// </summary>
      static int M_DialogueEnCours = 0;

      // String to store path
      private string m_strPath;

      // String to store file name
      private string m_strFileName;

      // Is the file modified from the last save on disk
      private bool m_bModified;

      // Number of file that will be used to save the file
      private int m_iNbTournant;

      // Date de dernier affichage (evite d'afficher l'heure a chaque message consecutif)
      private DateTime m_DernierDateTimeAffiche;
      #endregion

      /// <summary>
      /// The constructor is private, so the only instance comes from InitInstance. By default the
      /// file sits beside the executing assembly and three rotating files are kept.
      /// </summary>
      private Traceur()
      {
         M_instance = null;

         Assembly thisExe;
         thisExe = System.Reflection.Assembly.GetExecutingAssembly();
         m_strPath = System.IO.Path.GetDirectoryName( thisExe.Location );

         m_strFileName = "Traceur.rtf";
         m_bModified = false;
         m_iNbTournant = 3;

         this.ReadOnly = true;
         this.WordWrap = false;

         // The last timestamp is set two seconds in the past so the first AjouteHeure call always
         // writes the time, since its threshold is one second.
         m_DernierDateTimeAffiche = DateTime.Now - new TimeSpan( 0, 0, 2 );
      } // Constructeur

      protected override void Dispose( bool disposing )
      {
      }

      // p initialisation du traceur
      static private void InitInstance()
      {
         // The singleton is created on first use, and the program name and version are written as
         // the header line.
         if( M_instance == null )
         {
            M_instance = new Traceur();

            // GetEntryAssembly returns null when the process was started from unmanaged code,
            // hence the fallback to the executable file name.
            Assembly exeAssembly = Assembly.GetEntryAssembly();
            if( exeAssembly != null )
            {
               AssemblyName assemblyName = exeAssembly.GetName();
               M_instance.AjouteLigne( "Programme : " + assemblyName.Name + " [" + assemblyName.Version + "]" );
            } // if()
            else
            {
               string strAppName;

               strAppName = System.IO.Path.GetFileName( Application.ExecutablePath );
               M_instance.AjouteLigne( "Programme : " + strAppName + " (exécuté depuis un environnement non managé)" );
            } // else

            M_instance.NouvelleLigne();

            // The header lines do not count as a change, so SauveFichier skips writing a log that
            // holds only them.
            M_instance.SetNotModified();
         }
      } // InitInstance()

      // p verification des acces sur le singleton
      static private void VerifieThread()
      {
         InitInstance();

         // Settings and saving must run on the control's thread. Unlike the trace methods, they
         // are not passed on with BeginInvoke; they throw instead.
         if( M_instance.InvokeRequired )
            throw new InvalidOperationException( "Appel du traceur hors du thread sur lequel il a été créé" );
      } // VerifieThread()

      private void SetModified()
      {
         m_bModified = true;
      }
      private void SetNotModified()
      {
         m_bModified = false;
      }
      static private string DonneFichierSourceEtNomFonctionAppelante()
      {
         // Frame 0 is this method, frame 1 is its Sync* caller and frame 2 is the public method
         // that called the Sync* method, so frame 3 is the code that called the tracer. Without
         // debug symbols the file name is null and the line number is 0.
         StackFrame sf = new StackTrace( true ).GetFrame( 3 );
         MethodBase method = sf.GetMethod();
         string type = string.Empty;
         if( method.ReflectedType != null )
         {
            type = method.ReflectedType.ToString();
         }
         return sf.GetFileName() + "(" + Convert.ToString( sf.GetFileLineNumber() ) + ") -> " + type + "::" + method.Name + " : ";
      } // DonneFichierSourceEtNomFonctionAppelante()

      // p Sauvegarde des fichiers tournants
      private void SauvegardeFichiersTournants( string strPath )
      {
         int i;

         // Files are shifted from the highest number down, so none is overwritten before it has
         // been copied. With 3 files, "(2)" goes to "(3)", then the base file goes to "(2)".
         // SaveFile then overwrites the base file. A count of 1 or less copies nothing.
         for( i = m_iNbTournant - 1; i >= 1 ; i-- )
         {
            if( System.IO.File.Exists( DonnePathNumero( strPath, i ) ) )
               System.IO.File.Copy( DonnePathNumero( strPath, i ), DonnePathNumero( strPath, i + 1 ), true );
         }
      } // SauvegardeFichiersTournants()

      // p Chemin du fichier tournant de numero iNum
      private string DonnePathNumero( string strPath, int iNum )
      {
         string strNomFichier, strChemin;
         string strExt, strPathOut;

         strChemin = System.IO.Path.GetDirectoryName( strPath );
         strNomFichier = System.IO.Path.GetFileNameWithoutExtension( strPath );
         strExt = System.IO.Path.GetExtension( strPath );

         strPathOut = System.IO.Path.Combine( strChemin, strNomFichier );
         // Number 1 is the base name itself. For "C:\log\Traceur.rtf", number 3 gives
         // "C:\log\Traceur(3).rtf".
         if( iNum > 1 )
            strPathOut = strPathOut + "(" + string.Format( "{0}", iNum.ToString() ) + ")"; 
         strPathOut += strExt;

         return strPathOut;
      } // DonnePathNumero()

      // p pour pouvoir ajouter une ligne sans retourner a la ligne
      private void AjouteTexte( string text )
      {
         AjouteTexte( text, Color.Black );
      } // AjouteTexte()

      private void AjouteTexte( string text, Color color )
      {
         // Inserts at TextLength - 1, clamped to 0 when the box is empty. Setting SelectionColor
         // before SelectedText gives the inserted text that colour.
         if( SelectionStart != TextLength - 1 )
            SelectionStart = Math.Max( TextLength - 1, 0 );
         SelectionColor = color;
         SelectedText = text;
         // Every insertion marks the log as changed, so the next SauveFichier writes it.
         SetModified();

         // The view only scrolls to the new text when the control can take focus.
         if( CanFocus )
         {
            Focus();
            SelectionStart = Text.Length;
            ScrollToCaret();
         }
      } // AjouteTexte()

      // p pour ajouter du texte dans le moniteur de debug
      private void AjouteLigne( string text )
      {
         AjouteLigne( text, Color.Black );
      } // AjouteLigne()

      private void AjouteLigne( string text, Color color )
      {
         AjouteTexte( text, color );

         // rajout d'une seconde ligne vide.
         NouvelleLigne();
      } // AjouteLigne()

      private void AjouteTrace( string text )
      {
         AjouteTexte( text, Color.Brown );
      } // AjouteTrace()

      // p rajoute la ligne indiquée pour tout le monde
      private void NouvelleLigne()
      {
         AppendText( "\r\n" );
         ScrollToCaret();
      } // NouvelleLigne()

      /*
       *      p Affiche une message box
       */
      private static void AfficheDialogue( string message, string detailMessage )
      {
         // Only one dialog can be in progress at a time. A nested call writes a warning instead.
         // The finally block resets the flag even when the body throws.
         if( Interlocked.CompareExchange( ref M_DialogueEnCours, 1, 0 ) == 0 )
         {
            try
            {
            }
            finally
            {
               System.Threading.Interlocked.Exchange( ref M_DialogueEnCours, 0 );
            }
         }
         else
            Warning( "Erreur récursive, appel de Debug.Fail() annulé." );
      } // AfficheDialogue()

      /*
       *      p Affiche une message box
       */
      private void AfficheDialogue( string message )
      {
         AfficheDialogue( message, null );
      } // AfficheDialogue()

      /*
       *      p Met date du jour courant dans le Trace (evite en plus les N entrees consecutives qui s'en suivent)
       */
      private void AjouteHeure()
      {
         DateTime now = DateTime.Now;
         // The time is written only when more than one second has passed since the last time
         // written, so a burst of messages shares one timestamp.
         if( (now - m_DernierDateTimeAffiche).TotalMilliseconds > 1000 )
         {
            AjouteLigne( now.ToString(), Color.SlateBlue );
            m_DernierDateTimeAffiche = now;
         }
      } // AjouteHeure()

      /*
       *      Info
       */
      private delegate void MessageLocationDelegate( string message, string location );
      /// <summary>
      /// All Sync* methods follow one pattern. On the control's thread they write directly;
      /// otherwise they post the same call again with BeginInvoke. Every exception is swallowed,
      /// including the ArgumentNullException for a null message, so a trace call never throws into
      /// its caller.
      /// </summary>
      static private void SyncInfo( string message, string location )
      {
         try
         {
            if( message == null )
               throw new ArgumentNullException();

            // The location is computed before BeginInvoke. Once the call has been posted, the
            // stack would no longer show the calling thread's frames.
            if( location == null )
               location = DonneFichierSourceEtNomFonctionAppelante();

            InitInstance();
            if( !M_instance.InvokeRequired )
            {
               M_instance.AjouteHeure();
               M_instance.AjouteTexte( "INFO\t : ", Color.Navy );
               M_instance.AjouteLigne( message );
            }
            else
               M_instance.BeginInvoke( new MessageLocationDelegate( SyncInfo ), message, location );
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // SyncInfo()

      /*
       *      Warning
       */
      private delegate void MessageExceptionLocationDelegate( string message, Exception ex, string location );
      static private void SyncWarning( string message, Exception ex, string location )
      {
         try
         {
            if( message == null )
               throw new ArgumentNullException();

            if( location == null )
               location = DonneFichierSourceEtNomFonctionAppelante();

            InitInstance();
            if( !M_instance.InvokeRequired )
            {
               M_instance.AjouteHeure();
               M_instance.AjouteTexte( "WARNING\t : ", Color.Orange );
               M_instance.AjouteTrace( location );
               // With an exception, the line reads: location, exception stack trace, message, then
               // the exception message in brackets.
               if( ex != null )
               {
                  M_instance.AjouteTrace( ex.StackTrace + " : " );
                  M_instance.AjouteTexte( message );
                  M_instance.AjouteLigne( " [" + ex.Message + "]" );
               }
               else
                  M_instance.AjouteLigne( message );
            }
            else
               M_instance.BeginInvoke( new MessageExceptionLocationDelegate( SyncWarning ), message, ex, location ); 
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // SyncWarning()

      /*
       *      WarningAndFail
       */
      static private void SyncWarningAndFail( string message, Exception ex, string location )
      {
         try
         {
            if( message == null )
               throw new ArgumentNullException();

            if( location == null )
               location = DonneFichierSourceEtNomFonctionAppelante();

            InitInstance();

            if( !M_instance.InvokeRequired )
            {
               M_instance.AjouteHeure();
               M_instance.AjouteTexte( "WARNING : ", Color.Orange );
               M_instance.AjouteTrace( location );
               if( ex != null )
               {
                  M_instance.AjouteTrace( ex.StackTrace + " : " );
                  M_instance.AjouteTexte( message );
                  M_instance.AjouteLigne( " [" + ex.Message + "]" );
               }
               else
                  M_instance.AjouteLigne( message );
               // Unlike SyncWarning, this also goes through AfficheDialogue after writing the
               // line.
               M_instance.AfficheDialogue( message );
            }
            else
               M_instance.BeginInvoke( new MessageExceptionLocationDelegate( SyncWarningAndFail ), message, ex, location );
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // SyncWarningAndFail()

      /*
       *      Error
       */
      static private void SyncError( string message, Exception ex, string location )
      {
         try
         {
            if( message == null )
               throw new ArgumentNullException();

            if( location == null )
               location = DonneFichierSourceEtNomFonctionAppelante();

            InitInstance();
            if( !M_instance.InvokeRequired )
            {
               M_instance.AjouteHeure();
               M_instance.AjouteTexte( "ERREUR\t : ", Color.Red );
               M_instance.AjouteTrace( location );
               if( ex != null )
               {
                  M_instance.AjouteTrace( ex.StackTrace + " : " );
                  M_instance.AjouteTexte( message );
                  M_instance.AjouteLigne( " [" + ex.Message + "]" );
               }
               else
                  M_instance.AjouteLigne( message );
               M_instance.AfficheDialogue( message );
            }
            else
               M_instance.BeginInvoke( new MessageExceptionLocationDelegate( SyncError ), message, ex, location );
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // SyncError()

      /*
       *      Assert
       */
      private delegate void ConditionMessageLocationDelegate( bool condition, string message, string location );
      static private void SyncAssert( bool condition, string message, string location )
      {
         // Nothing happens when the condition holds, not even creating the instance.
         if( !condition )
         {
            try
            {
               // A null location marks the first call, on the caller's thread. The dialog is
               // requested only then, not a second time when the call is posted again with the
               // location filled in.
               if( location == null )
               {
                  location = DonneFichierSourceEtNomFonctionAppelante();
                  AfficheDialogue( "ASSERT\n" + message, location );
               }

               InitInstance();
               if( !M_instance.InvokeRequired )
               {
                  M_instance.AjouteHeure();
                  M_instance.AjouteTexte( "ASSERT\t : ", Color.Magenta );
                  M_instance.AjouteTrace( location );
                  if( message != null )
                     M_instance.AjouteLigne( message );
                  else
                  {
                     M_instance.NouvelleLigne();
                     message = string.Empty;
                  }
               }
               else
                  M_instance.BeginInvoke( new ConditionMessageLocationDelegate( SyncAssert ), condition, message, location );
            }
            catch
            {
               // Pas de trace car c'est la fonction appelant la trace qui bug !   
            }
         }
      } // SyncAssert()

      /*
       *      Fail
       */
      static private void SyncFail( string message, string location )
      {
         try
         {
            // A null message is rejected here, although the Assert path accepts one.
            if( message == null )
               throw new ArgumentNullException();

            // As in SyncAssert, the dialog is requested only on the first call, not again after
            // BeginInvoke.
            if( location == null )
            {
               location = DonneFichierSourceEtNomFonctionAppelante();
               AfficheDialogue( "FAIL", location );
            }

            InitInstance();
            if( !M_instance.InvokeRequired )
            {
               M_instance.AjouteHeure();
               // The message shares the magenta header colour and comes before the location,
               // unlike the other levels.
               M_instance.AjouteTexte( "FAIL\t : " + message, Color.Magenta );
               M_instance.AjouteTrace( location );
               M_instance.NouvelleLigne();
            }
            else
               M_instance.BeginInvoke( new MessageLocationDelegate( SyncFail ), message, location );
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // SyncFail()

      /*
       *      SauveFichierEtOuvre()
       */
      private void SauveFichierEtOuvre_Sync( bool bCirculaire )
      {
         SauveFichier( bCirculaire );
         System.Diagnostics.Process.Start( System.IO.Path.Combine( Path, FileName ) );
      } // SauveFichierEtOuvre()

      //--------------------------------------------------
      // Instance
      //--------------------------------------------------
      public static Traceur Instance
      {
         get
         {
            InitInstance();
            return M_instance;
         }
      }

      /*
       *      Vide()
       */
      [Conditional( "TRACE" )]
      static public void Vide()
      {
         // Clearing counts as a change, so the next SauveFichier writes the emptied log over the
         // file.
         InitInstance();

         try
         {
            Instance.Clear();
            Instance.SetModified();
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // Clear()

      /*
       *      Info
       */
      [Conditional( "TRACE" )]
      static public void Info( string message )
      {
         // Because of [Conditional("TRACE")], calls to Vide, Info, Warning, WarningAndFail, Error
         // and the save methods are removed from callers compiled without TRACE.
         SyncInfo( message, null );    
      } // Info()

      /*
       *      Warning
       */
      [Conditional( "TRACE" )]
      static public void Warning( string message )
      {
         SyncWarning( message, null, null );
      } // Warning()

      [Conditional( "TRACE" )]
      static public void Warning( string message, Exception ex )
      {
         SyncWarning( message, ex, null );
      } // Warning()

      /*
       *      WarningAndFail
       */
      [Conditional( "TRACE" )]
      static public void WarningAndFail( string message )
      {
         SyncWarningAndFail( message, null, null );
      } // WarningAndFail()

      [Conditional( "TRACE" )]
      static public void WarningAndFail( string message, Exception ex )
      {
         SyncWarningAndFail( message, ex, null );
      } // WarningAndFail()

      /*
       *      Error
       */
      [Conditional( "TRACE" )]
      static public void Error( string message )
      {
         SyncError( message, null, null );
      } // Error()

      [Conditional( "TRACE" )]
      static public void Error( string message, Exception ex )
      {
         SyncError( message, ex, null );
      } // Error()

      /*
       *      Assert
       */
      [Conditional( "DEBUG" )]
      static public void Assert( bool condition )
      {
         SyncAssert( condition, null, null );
      } // Assert()

      /// <summary>
      /// Assert and Fail calls exist only in callers compiled with DEBUG.
      /// </summary>
      [Conditional( "DEBUG" )]
      static public void Assert( bool condition, string message )
      {
         SyncAssert( condition, message, null );
      } // Assert()

      /*
       *      Fail
       */
      [Conditional( "DEBUG" )]
      static public void Fail( string message )
      {
         SyncFail( message, null );
      } // Fail()

      /*
       *      SauveFichier()
       */
      [Conditional( "TRACE" )]
      static public void SauveFichier( bool bCircularSave )
      {
         // Called off the control's thread, this throws InvalidOperationException. It is the only
         // exception that escapes; everything after it is swallowed.
         VerifieThread();

         // When the log is unchanged since the last save, nothing is written and no rotation
         // happens.
         if( M_instance.m_bModified == false )
            return;

         try
         {
            M_instance.SelectionColor = Color.Magenta;
            M_instance.NouvelleLigne();
            // The save marker is added to the log before writing, so it appears in the saved file.
            // It also marks the log as modified until SetNotModified below.
            M_instance.AjouteTexte( string.Format( "SAUVEGARDE : {0}", DateTime.Now.ToString() ) );
            M_instance.NouvelleLigne();
            String strPathFile = System.IO.Path.Combine( M_instance.m_strPath, M_instance.m_strFileName );
            // Rotation runs before SaveFile, so the previous content survives as file "(2)".
            if( bCircularSave )
               M_instance.SauvegardeFichiersTournants( strPathFile );

            // sauvegarde du traceur
            M_instance.SaveFile( strPathFile );
            // This is reached only after SaveFile succeeds. On failure the log stays marked as
            // modified, so the next call tries again.
            M_instance.SetNotModified();
         }
         catch
         {
            // Pas de trace car c'est la fonction appelant la trace qui bug !   
         }
      } // SaveFile()

      /*
       *      SauveFichierEtOuvre()
       */
      [Conditional( "TRACE" )]
      static public void SauveFichierEtOuvre( bool bCirculaire )
      {
         SauveFichier( bCirculaire );
         // The file is opened with the program associated with its extension. This happens even
         // when nothing was saved because the log was unchanged.
         System.Diagnostics.Process.Start( System.IO.Path.Combine( M_instance.m_strPath, M_instance.m_strFileName ) );
      } // SauveFichierEtOuvre()

      // Getter et setter
      static public string Path
      {
         get
         {
            return Instance.m_strPath;
         }
         set
         {
            VerifieThread();

            // A trailing backslash is added to the stored value. A null value throws
            // NullReferenceException.
            if( !value.EndsWith( "\\" ) )
               value += "\\";
            Instance.m_strPath = value;
         }
      } // Path

      static public string FileName
      {
         get
         {
            return Instance.m_strFileName;
         }
         set
         {
            VerifieThread();
            Instance.m_strFileName = value;
         }
      } // FileName

      /// <summary>
      /// The count includes the base file: 3 keeps Traceur.rtf, Traceur(2).rtf and Traceur(3).rtf.
      /// </summary>
      static public int NbHistorique
      {
         get
         {
            return Instance.m_iNbTournant;
         }
         set
         {
            VerifieThread();
            Instance.m_iNbTournant = value;
         }
      }

      static public bool IsModified
      {
         get
         {
            return Instance.m_bModified;
         }
      }
   } // class Traceur

} // namespace Commun.Various
