/*
 * Wraps a BaseFile and re-exposes its queries: labels, elements, layers, selection and undo state,
 * plus picking, printing and export. Each member is a single call on m_BaseFile and adds no checks
 * or caching of its own, so null handling, exceptions and the lifetime of returned lists are those
 * of BaseFile. Some members still produce writable results: CopyContentsTo writes into another
 * BaseFile, and Clone returns a BaseFile rather than a wrapper.
 */
using System;
using System.Drawing.Imaging;
using System.Collections.Generic;

using Commun.MyMath;
using Commun.MyDrawing;

namespace GenericEngine
{
    #region class BaseReadOnlyFile<_Specifics> where _Specifics : IEngineSpecifics
    public class BaseReadOnlyFile<_Specifics> where _Specifics : IEngineSpecifics
    {
        /// <summary>
        /// The reference is stored as given with no null check, so a null baseFile makes every
        /// later member throw NullReferenceException. The wrapper shares the file rather than
        /// copying it, so changes made through the BaseFile show up here.
        /// </summary>
        public BaseReadOnlyFile(BaseFile<_Specifics> baseFile)
        {
            m_BaseFile = baseFile;
        }

    // * Accesseurs *
        #region Property accessors

        /// Indique si le fichier a été 'disposed'.
        public bool IsDisposed
        {
            get
            {
                // Forwarded even after disposal, so callers can test it before they use the other
                // members.
                return m_BaseFile.IsDisposed;
            }
        }

        /// Property accessor.
        public bool IsModified
        {
            get
            {
                return m_BaseFile.IsModified;
            }
        }
        public string Pathname
        {
            get
            {
                return m_BaseFile.Pathname;
            }
        }

        /// Property accessor.
        public bool IsAttached
        {
            get
            {
                return m_BaseFile.IsAttached;
            }
        }

        /// Property accessor.
        public bool IsEmpty
        {
            get
            {
                return m_BaseFile.IsEmpty;
            }
        }

        /// Property accessor.
        public List<int> Labels
        {
            get
            {
                // Returns the list that BaseFile.Labels returns; whether it is a copy is up to
                // BaseFile, so changing it may or may not affect the file.
                return m_BaseFile.Labels;
            }
        }

        /// Property accessor.
        public Type LabelsDataType
        {
            get
            {
                return m_BaseFile.LabelsDataType;
            }
        }

        /// Property accessor.
        /// Les dépendences associées au type des données utilisateur attachées
        /// aux étiquètes.
        public Type [] LabelsDataTypeDependencies
        {
            get
            {
                return m_BaseFile.LabelsDataTypeDependencies;
            }
        }

        public SerializationFormat LabelsDataSerializationFormat
        {
            get
            {
                return m_BaseFile.LabelsDataSerializationFormat;
            }
        }
        #endregion


    // * Methodes publiques *
        #region Valeurs de retour (non) conditionnées

        public bool IsValidLabel(int label)
        {
            return m_BaseFile.IsValidLabel(label);
        }

        public int GetFirstValidLabel()
        {
            // Starts the search at 0, which is the same call as GetNextValidLabel(0). Iteration
            // therefore goes GetFirstValidLabel, then GetNextValidLabel with each label returned;
            // BaseFile decides which value ends the walk.
            return m_BaseFile.GetNextValidLabel(0);
        }

        public int GetNextValidLabel(int currentLabel)
        {
            return m_BaseFile.GetNextValidLabel(currentLabel);
        }

        public bool IsValidElement(ElementRef elementRef)
        {
            return m_BaseFile.IsValidElement(elementRef);
        }

        public BaseElementStruct GetElementParams(ElementRef elementRef)
        {
            return m_BaseFile.GetElementParams(elementRef);
        }

        public UserRectF GetProjectedBoundingBox()
        {
            return m_BaseFile.GetProjectedBoundingBox();
        }

        public ElementRef FindElementDuplicate(
            int label, BaseElementStruct elementParams)
        {
            return m_BaseFile.FindElementDuplicate(label, elementParams);
        }

        public ElementRef GetElementParent(ElementRef elementRef)
        {
            return m_BaseFile.GetElementParent(elementRef);
        }

        public List<ElementRef> GetElementChildren(ElementRef elementRef)
        {
            return m_BaseFile.GetElementChildren(elementRef);
        }

        public int GetNodeCount(int label)
        {
            return m_BaseFile.GetNodeCount(label);
        }

        public int GetLabelLayer(int label)
        {
            return m_BaseFile.GetLabelLayer(label);
        }

        public int GetElementLayer(ElementRef elementRef)
        {
            return m_BaseFile.GetElementLayer(elementRef);
        }

        public List<ElementRef> GetLayerElements(int layer)
        {
            return m_BaseFile.GetLayerElements(layer);
        }

        public bool IsLayerVisible(int layer)
        {
            return m_BaseFile.IsLayerVisible(layer);
        }

        public bool IsLayerBlended(int layer)
        {
            return m_BaseFile.IsLayerBlended(layer);
        }

        public bool IsNamedLayer(int layer)
        {
            return m_BaseFile.IsNamedLayer(layer);
        }

        public String GetLayerName(int layer)
        {
            return m_BaseFile.GetLayerName(layer);
        }

        public List<int> GetNamedLayers()
        {
            return m_BaseFile.GetNamedLayers();
        }

        public List<int> GetNonEmptyLayers()
        {
            return m_BaseFile.GetNonEmptyLayers();
        }

        public List<int> GetLayerLabels(int layer)
        {
            return m_BaseFile.GetLayerLabels(layer);
        }

        public bool ElementHasProperty(ElementRef elementRef, String propertyName)
        {
            return m_BaseFile.ElementHasProperty(elementRef, propertyName);
        }
        #endregion

        #region Valeurs de retour conditionnées

        public bool CanUndo()
        {
            return m_BaseFile.CanUndo();
        }

        public bool CanRedo()
        {
            return m_BaseFile.CanRedo();
        }

        public bool IsSelected(int label)
        {
            return m_BaseFile.IsSelected(label);
        }

        public _DataType GetLabelData<_DataType>(int label) where _DataType : ICloneable
        {
            // The ICloneable constraint and the type argument pass straight through; BaseFile
            // decides how the stored data becomes a _DataType.
            return m_BaseFile.GetLabelData<_DataType>(label);
        }
        #endregion

        #region Interactions utilisateurs (Picking & Print)

        /// Find elements located at the designated point.
        public List<ElementRef> Pick(Vect2D point, double tolerance)
        {
            // point and tolerance reach BaseFile.Pick unmodified, so a zero or negative tolerance
            // is handled there.
            return m_BaseFile.Pick(point, tolerance);
        }

        /// Print the file.
        public void Print(PrintSession printSession, UserZoom zoom)
        {
            // Passes a null clipping polygon, which is the same as calling the three-argument
            // overload with null.
            m_BaseFile.Print(printSession, zoom, null);
        }

        /// Print the file.
        public void Print(PrintSession printSession, UserZoom zoom, Vect2DCollection clippingPolygon)
        {
            m_BaseFile.Print(printSession, zoom, clippingPolygon);
        }

        /// Create  a metafile that content is an image of the file.
        public Metafile CreateMetafile(System.IO.Stream stream, SaveParams @params)
        {
            // stream and @params go unchanged to BaseFile.CreateMetafile, whose Metafile is
            // returned as is.
            return m_BaseFile.CreateMetafile(stream, @params);
        }

        /// Copy the contents of the file in the file specified by the argument
        /// pass.
        public void CopyContentsTo(BaseFile<_Specifics> target)
        {
            // Changes target, a different BaseFile, through BaseFile.CopyContentsTo.
            m_BaseFile.CopyContentsTo(target);
        }

        public BaseFile<_Specifics> Clone()
        {
            // The caller gets the full BaseFile type from BaseFile.Clone rather than another
            // read-only wrapper.
            return m_BaseFile.Clone();
        }
        #endregion

        #region Membres privés

        /// <summary>
        /// The only state. Every member reads through it and none reassigns it, so the wrapper
        /// stays bound to one file for its whole lifetime.
        /// </summary>
        private BaseFile<_Specifics> m_BaseFile;

        #endregion
    }
    #endregion
}
