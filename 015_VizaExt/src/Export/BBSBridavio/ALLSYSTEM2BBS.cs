/*
 * Plain data classes that XmlSerializer turns into an XML document and reads back. The root
 * element carries three sections: reusable catalogues of wall, floor, ceiling, window and
 * linear-bridge characteristics; a building tree (site, heating and hot-water systems, special
 * systems, ventilation, levels, rooms, room envelope entries); and 3D geometry made of coloured
 * polygon faces. The classes hold no logic, so the XML shape comes only from the serialization
 * attributes and field types. Optional numeric or boolean attributes are paired with a
 * ...Specified flag that the caller must set to true for the value to be written.
 */
namespace VizaExt.Export.BBSBridavio
{
    using System.Xml.Serialization;

    /// <summary>
    /// The empty namespace puts the root element and everything under it in no XML namespace.
    /// IsNullable = false stops the serializer from writing an xsi:nil root when the object is
    /// null.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ALLSYSTEM2BBS
    {

        /// <summary>
        /// Class-typed fields with no attribute become child elements named after the field, such
        /// as &lt;Catalogues&gt;. A null reference leaves the element out.
        /// </summary>
        public ALLSYSTEM2BBSCatalogues Catalogues;

        public ALLSYSTEM2BBSBatiment Batiment;

        public ALLSYSTEM2BBSGeometry Geometry;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Logiciel;

        /// <summary>
        /// DataType "date" writes only the calendar part, e.g. 2021-03-15, so any time of day is
        /// dropped on write and comes back as midnight on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime Date;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VersionXSD;
    }

    /// <summary>
    /// Each array is wrapped in an element named after the field, with one item element per entry,
    /// e.g. &lt;Murs&gt;&lt;Mur .../&gt;&lt;Mur .../&gt;&lt;/Murs&gt;. A null array leaves out the
    /// wrapper. An empty array writes an empty wrapper. Because IsNullable is false, null items
    /// inside an array are skipped and never written as nil.
    /// </summary>
    public class ALLSYSTEM2BBSCatalogues
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("Mur", IsNullable = false)]
        public TCaractParoi[] Murs;

        [System.Xml.Serialization.XmlArrayItemAttribute("Plancher", IsNullable = false)]
        public TCaractParoi[] Planchers;

        [System.Xml.Serialization.XmlArrayItemAttribute("Plafond", IsNullable = false)]
        public TCaractParoi[] Plafonds;

        [System.Xml.Serialization.XmlArrayItemAttribute("Menuiserie", IsNullable = false)]
        public TCaractMenuiserie[] Menuiseries;

        [System.Xml.Serialization.XmlArrayItemAttribute("PontThermique", IsNullable = false)]
        public TCaractLineique[] PontsThermiques;
    }

    /// <summary>
    /// Walls, floors and ceilings all share this layered shape. Layers appear as repeated
    /// &lt;Couche&gt; children with no wrapper element, and the scalar values sit as attributes on
    /// the same element.
    /// </summary>
    public class TCaractParoi
    {

        [System.Xml.Serialization.XmlElementAttribute("Couche")]
        public TCaractParoiCouche[] Couche;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Contact;

        /// <summary>
        /// On write, Contact is emitted only when this flag is true, so a caller that sets Contact
        /// but leaves the flag false gets no attribute. On read, the serializer sets the flag to
        /// true when the attribute is present. Every other ...Specified field in this namespace
        /// follows the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContactSpecified;

        /// <summary>
        /// Float attributes are formatted with invariant culture through XmlConvert, so 0.35 is
        /// written as "0.35" whatever the current locale is.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float U;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool USpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Masse;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MasseSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Epaisseur;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpaisseurSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Chauffante;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChauffanteSpecified;
    }

    /// <summary>
    /// The subclass adds nothing. It exists as the element type of TCaractParoi.Couche, and the
    /// XmlInclude on TCouche lets the serializer accept it where the base type is expected.
    /// </summary>
    public class TCaractParoiCouche : TCouche
    {
    }

    /// <summary>
    /// XmlInclude registers TCaractParoiCouche, so an instance of it held in a TCouche-typed member
    /// is written with an xsi:type attribute naming the subclass instead of failing.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TCaractParoiCouche))]
    public class TCouche
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Nature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NatureSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Lambda;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LambdaSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Epaisseur;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EpaisseurSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Masse;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MasseSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Mu;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MuSpecified;

        /// <summary>
        /// RConnu has no Specified partner, so it is written on every layer (false by default). R,
        /// by contrast, is written only when RSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RConnu;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float R;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RSpecified;
    }

    /// <summary>
    /// Colour channels are plain ints with no range check here. Any value the caller stores, even
    /// above 255 or negative, is written as is.
    /// </summary>
    public class TGeometryGeometryFaceFaceColor
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Red;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Green;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Blue;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Alpha;
    }

    /// <summary>
    /// Coordinates are doubles written as attributes. A point built with no values set gets X="0"
    /// Y="0" Z="0", because value-type attributes without a Specified flag are always written.
    /// </summary>
    public class TGeometryGeometryFaceGeometryPoint
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double X;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Y;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Z;
    }

    /// <summary>
    /// A face is a list of &lt;GeometryPoint&gt; children followed by an optional &lt;FaceColor&gt;
    /// element. Nothing here checks how many points a face has or that they lie in one plane.
    /// </summary>
    public class TGeometryGeometryFace
    {

        [System.Xml.Serialization.XmlElementAttribute("GeometryPoint")]
        public TGeometryGeometryFaceGeometryPoint[] GeometryPoint;

        public TGeometryGeometryFaceFaceColor FaceColor;
    }

    public class TGeometryObjetAssocie
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;
    }

    /// <summary>
    /// Used for both room and wall geometry. ObjetAssocie carries a name and an ID string, and
    /// nothing in these classes checks that ID against the building tree.
    /// </summary>
    public class TGeometry
    {

        public TGeometryObjetAssocie ObjetAssocie;

        [System.Xml.Serialization.XmlElementAttribute("GeometryFace")]
        public TGeometryGeometryFace[] GeometryFace;
    }

    /// <summary>
    /// Rooms and walls are kept in separate wrapped lists,
    /// &lt;Pieces&gt;&lt;Piece/&gt;&lt;/Pieces&gt; and &lt;Parois&gt;&lt;Paroi/&gt;&lt;/Parois&gt;,
    /// even though both use the same TGeometry item type.
    /// </summary>
    public class ALLSYSTEM2BBSGeometry
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("Piece", IsNullable = false)]
        public TGeometry[] Pieces;

        [System.Xml.Serialization.XmlArrayItemAttribute("Paroi", IsNullable = false)]
        public TGeometry[] Parois;
    }

    /// <summary>
    /// Both attributes are always written: a null Id_Systeme is left out, but Nature is written
    /// even when it is 0.
    /// </summary>
    public class TNiveauSystemeECS
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Nature;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id_Systeme;
    }

    /// <summary>
    /// IdSystemeBat is a plain string. Any link to a TSystemeChauffageECS.ID is up to the code that
    /// fills and reads it. Emetteur is optional through EmetteurSpecified.
    /// </summary>
    public class TPieceSystemeChauffage
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IdSystemeBat;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Emetteur;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmetteurSpecified;
    }

    /// <summary>
    /// Longueur has no Specified flag, so it is always written, as 0 if unset.
    /// </summary>
    public class TLineiqueEnveloppe
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID_Catalogue;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Longueur;
    }

    /// <summary>
    /// Unlike the other size fields, NbIdentiques and Nature have no Specified partners, so they
    /// are always written. A caller that forgets to set NbIdentiques emits 0.
    /// </summary>
    public class TMenuiserieEnveloppe
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID_Catalogue;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Largeur;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LargeurSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Hauteur;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HauteurSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Surface;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurfaceSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NbIdentiques;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Nature;
    }

    /// <summary>
    /// An envelope entry holds its windows and linear bridges as repeated &lt;Menuiserie&gt; and
    /// &lt;PontThermique&gt; children with no wrapper. The element names match the catalogue item
    /// names, but the types differ: these carry ID_Catalogue strings instead of the characteristics
    /// themselves.
    /// </summary>
    public class TParoiEnveloppe
    {

        [System.Xml.Serialization.XmlElementAttribute("Menuiserie")]
        public TMenuiserieEnveloppe[] Menuiserie;

        [System.Xml.Serialization.XmlElementAttribute("PontThermique")]
        public TLineiqueEnveloppe[] PontThermique;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Nature;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID_Catalogue;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        /// <summary>
        /// Adjacence and Surface are always written. Orientation is written only with
        /// OrientationSpecified, and IdPieceAdj only when it is not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Adjacence;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Surface;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Orientation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrientationSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IdPieceAdj;
    }

    /// <summary>
    /// Envelope entries repeat directly as &lt;Enveloppe&gt; children of the room. SystemeChauffage
    /// is a single optional child element that is left out when null.
    /// </summary>
    public class TPiece
    {

        [System.Xml.Serialization.XmlElementAttribute("Enveloppe")]
        public TParoiEnveloppe[] Enveloppe;

        public TPieceSystemeChauffage SystemeChauffage;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Hauteur;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypePiece;
    }

    /// <summary>
    /// TNiveau is never used directly as a field type here. Levels are held as TBatimentNiveau, and
    /// this XmlInclude lets a TBatimentNiveau be serialized where a TNiveau is declared.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TBatimentNiveau))]
    public class TNiveau
    {

        [System.Xml.Serialization.XmlElementAttribute("Piece")]
        public TPiece[] Piece;

        /// <summary>
        /// This int is written as a child element, not an attribute, because it has no
        /// XmlAttribute. The element appears only when SystemeVentilationSpecified is true.
        /// </summary>
        public int SystemeVentilation;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemeVentilationSpecified;

        public TNiveauSystemeECS SystemeECS;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;
    }

    /// <summary>
    /// Empty subclass used as the item type of TBatiment.Niveaux, so levels serialize with exactly
    /// the TNiveau layout.
    /// </summary>
    public class TBatimentNiveau : TNiveau
    {
    }

    public class TSystemeVentilation
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeVentilation;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Fabricant;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FabricantSpecified;
    }

    /// <summary>
    /// All three attributes are always written. Surface_PV is an int, so fractional surfaces cannot
    /// be stored.
    /// </summary>
    public class TSystemeParticulier
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeSysteme;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Surface_PV;
    }

    /// <summary>
    /// Most type and sizing attributes are optional and follow the Specified rule. ID, Nom, Nature
    /// and TypeSysteme are the only ones written unconditionally (ID and Nom only when not null).
    /// </summary>
    public class TSystemeChauffageECS
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Nature;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeSysteme;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeSysteme_Elec;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSysteme_ElecSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeSysteme_Chaudiere;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSysteme_ChaudiereSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeSysteme_PAC;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSysteme_PACSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TypeEmetteur_ChaudierePAC;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeEmetteur_ChaudierePACSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Appoint_Solaire_ECS;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Appoint_Solaire_ECSSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float PuissanceNominaleChaudiere;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PuissanceNominaleChaudiereSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float COP_PAC;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool COP_PACSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Volume_ballon;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Volume_ballonSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float ConstanteRefroidissement;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConstanteRefroidissementSpecified;
    }

    /// <summary>
    /// Altitude is an int and always written. Departement is a string, so leading zeros or letters
    /// are kept as given.
    /// </summary>
    public class TBatimentSite
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Departement;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Altitude;
    }

    /// <summary>
    /// XmlInclude lets the serializer handle ALLSYSTEM2BBSBatiment, the declared type of the root's
    /// Batiment field, through this base type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ALLSYSTEM2BBSBatiment))]
    public class TBatiment
    {

        public TBatimentSite Site;

        /// <summary>
        /// The three system arrays use XmlElement, so each entry is a repeated element named after
        /// the field, such as &lt;SystemesChauffageECS .../&gt;, with no wrapper. Niveaux instead
        /// uses XmlArrayItem, giving &lt;Niveaux&gt;&lt;Niveau/&gt;...&lt;/Niveaux&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SystemesChauffageECS")]
        public TSystemeChauffageECS[] SystemesChauffageECS;

        [System.Xml.Serialization.XmlElementAttribute("SystemesParticuliers")]
        public TSystemeParticulier[] SystemesParticuliers;

        [System.Xml.Serialization.XmlElementAttribute("SystemesVentilation")]
        public TSystemeVentilation[] SystemesVentilation;

        [System.Xml.Serialization.XmlArrayItemAttribute("Niveau", IsNullable = false)]
        public TBatimentNiveau[] Niveaux;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AnneeConstruction;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SurfaceHabitable;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float HspMoyenne;
    }

    /// <summary>
    /// Empty subclass that gives the root's &lt;Batiment&gt; element its declared type. It
    /// serializes with the TBatiment layout unchanged.
    /// </summary>
    public class ALLSYSTEM2BBSBatiment : TBatiment
    {
    }

    /// <summary>
    /// A fraction carries its own optional Psi, separate from the Psi on the parent
    /// TCaractLineique. Both can be present in the same entry.
    /// </summary>
    public class TCaractLineiqueFraction
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Psi;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PsiSpecified;
    }

    /// <summary>
    /// Fractions repeat as &lt;Fraction&gt; children with no wrapper. Type and Psi are written only
    /// when their Specified flags are true.
    /// </summary>
    public class TCaractLineique
    {

        [System.Xml.Serialization.XmlElementAttribute("Fraction")]
        public TCaractLineiqueFraction[] Fraction;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Type;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Psi;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PsiSpecified;
    }

    /// <summary>
    /// Only ID, Nom and Nature are written unconditionally. Every other characteristic appears only
    /// when its Specified flag is set, so a catalogue window can carry as little as a name and
    /// nature.
    /// </summary>
    public class TCaractMenuiserie
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nom;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Nature;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Matiere;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatiereSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Categorie;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CategorieSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DoubleVitrage;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoubleVitrageSpecified;

        /// <summary>
        /// Fermeture and Voilage are bools, but because each has a Specified partner, a false value
        /// is still left out unless the matching flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Fermeture;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FermetureSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float U;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool USpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float Ujn;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UjnSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float LinAppui;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinAppuiSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float LinLinteau;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinLinteauSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float LinTableau;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinTableauSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float FacteurSolaire;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FacteurSolaireSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float FacteurSolaireHiver;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FacteurSolaireHiverSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Voilage;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VoilageSpecified;
    }
}
