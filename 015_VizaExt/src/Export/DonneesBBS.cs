/*
 * Holds building and equipment parameters as public fields that start from fixed defaults, and can
 * duplicate a whole set field by field. ChaudiereOuChaudierePAC answers from the heating type and
 * system indexes. It switches to the separate hot-water pair only when hot water is asked for and
 * flagged independent, so the meaning of those index fields drives the result.
 */
using System;

namespace VizaExt.Export
{
    public class DonneesBBS
    {
        public int m_iMagic;
        public int m_iNiveauInfDessous;
        public bool m_bNiveauSupSousToit;
        public int m_iAnneeConstruction;
        public int m_iAltitude;
        public string m_strDepartement;
        public int m_iIndexTypeChauffage;
        public int m_iIndexSystemeChauffage;
        public int m_iIndexChaudiere;
        public bool m_bECSIndependant;
        public int m_iIndexTypeChauffageECS;
        public int m_iIndexSystemeChauffageECS;
        public bool m_bAppointSolaire;
        public bool m_bPhotovoltaique;
        public int m_iSurfaceVolt;
        public int m_iIndexVentilation;
        public int m_iIndexMarqueVentilation;
        public int m_iMatiere;
        public int m_iVitrage;
        public int m_iDoubleVitrage;
        public bool m_bFermetureFen;
        public double m_dOrientationNord;

        /// <summary>
        /// The default constructor fills every field, so m_strDepartement starts as an empty string
        /// rather than null and all indexes start at 0.
        /// </summary>
        public DonneesBBS()
        {
            m_iMagic = 1;
            m_iNiveauInfDessous = 0;
            m_bNiveauSupSousToit = true; //true si superieur au sous-toit
            m_iAnneeConstruction = 1980;
            m_iAltitude = 50;
            m_strDepartement = "";
            m_iIndexTypeChauffage = 0;//CollectifAvecProductionIndividuelleECS
            m_iIndexSystemeChauffage = 0; //Collectif
            m_iIndexChaudiere = 0;
            m_bECSIndependant = false;
            m_iIndexTypeChauffageECS = 0;//CollectifAvecProductionIndividuelleECS
            m_iIndexSystemeChauffageECS = 0; //Collectif
            m_bAppointSolaire = false;
            m_bPhotovoltaique = false;
            m_iSurfaceVolt = 0;
            m_iIndexVentilation = 0;
            m_iIndexMarqueVentilation = 0;
            m_iMatiere = 0;//mur lourd
            m_iVitrage = 0;
            m_iDoubleVitrage = 0;
            m_bFermetureFen = true;
            // The north orientation starts at π/2, a quarter turn.
            m_dOrientationNord = Math.PI / 2;
        }

        /// <summary>
        /// Copies every field, so the new object can be changed without touching donnees;
        /// m_strDepartement shares the same string instance, which is immutable. A null donnees
        /// throws NullReferenceException.
        /// </summary>
        public DonneesBBS(DonneesBBS donnees)
        {
            m_iMagic = donnees.m_iMagic;
            m_iNiveauInfDessous = donnees.m_iNiveauInfDessous;
            m_bNiveauSupSousToit = donnees.m_bNiveauSupSousToit;
            m_iAnneeConstruction = donnees.m_iAnneeConstruction;
            m_iAltitude = donnees.m_iAltitude;
            m_strDepartement = donnees.m_strDepartement;
            m_iIndexTypeChauffage = donnees.m_iIndexTypeChauffage;
            m_iIndexSystemeChauffage = donnees.m_iIndexSystemeChauffage;
            m_iIndexChaudiere = donnees.m_iIndexChaudiere;
            m_bECSIndependant = donnees.m_bECSIndependant;
            m_iIndexTypeChauffageECS = donnees.m_iIndexTypeChauffageECS;
            m_iIndexSystemeChauffageECS = donnees.m_iIndexSystemeChauffageECS;
            m_bAppointSolaire = donnees.m_bAppointSolaire;
            m_bPhotovoltaique = donnees.m_bPhotovoltaique;
            m_iSurfaceVolt = donnees.m_iSurfaceVolt;
            m_iIndexVentilation = donnees.m_iIndexVentilation;
            m_iIndexMarqueVentilation = donnees.m_iIndexMarqueVentilation;
            m_iMatiere = donnees.m_iMatiere;
            m_iVitrage = donnees.m_iVitrage;
            m_iDoubleVitrage = donnees.m_iDoubleVitrage;
            m_bFermetureFen = donnees.m_bFermetureFen;
            m_dOrientationNord = donnees.m_dOrientationNord;
        }

        /// <summary>
        /// Returns true when the type index is 1 or 2, or when it is 3 and the system index is
        /// above 1; &amp;&amp; binds tighter than ||, so type 3 with system 1 gives false and type
        /// 3 with system 2 gives true. Any other type index gives false.
        /// </summary>
        public bool ChaudiereOuChaudierePAC(bool bECS)
        {
            // With bECS true but m_bECSIndependant false, the main heating fields are tested, so
            // hot water follows the space-heating answer.
            if (bECS && m_bECSIndependant)
            {
                if (m_iIndexTypeChauffageECS == 1 || m_iIndexTypeChauffageECS == 2
                || m_iIndexTypeChauffageECS == 3 && m_iIndexSystemeChauffageECS > 1)
                {
                    return true;
                }
            }
            else
            {
                if (m_iIndexTypeChauffage == 1 || m_iIndexTypeChauffage == 2
                || m_iIndexTypeChauffage == 3 && m_iIndexSystemeChauffage > 1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
