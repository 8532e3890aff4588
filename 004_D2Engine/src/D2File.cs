/*
 * Manages a 2D document held in native memory, working on elements addressed by label and node
 * number. Lookups go through FindD2DElementAndCheck, which throws ArgumentException when the
 * record is missing. Transformations copy the stored record into a temporary wrapper, change the
 * copy and hand it to SubstituteElement to replace the original. BoxFind walks every valid label
 * and tests whole elements, then their nodes, against a pick box. Undo and redo are forwarded to
 * the document's native action functions, and file formats are recognised from the extension
 * alone.
 */
using System;
using System.Collections.Generic;

using Commun.MyMath;
using Commun.MyDrawing;
using Commun.Various;

using GenericEngine;

namespace D2Engine
{
	/// <summary>
	/// Gestionnaire de fichiers 2D
	/// </summary>
	public sealed partial class D2File : BaseFile<D2Specifics>
	{
		#region enums
		/// <summary>
		/// Physical formats recognised by GetFileFormat; QuerrySupportedFormat maps each one to
		/// what the base file supports.
		/// </summary>
		private enum FileFormat
		{
			Unsupported, D2D, DXF, DWG, EMF, PDF
		}
		#endregion

		#region constructeurs
		public D2File(String pathname)
			: base(pathname)
		{
		}

		public D2File()
			: base()
		{
		}
		#endregion

		#region accesseurs
		/// <summary>
		/// Retourne la structure des paramètres d'un élément
		/// </summary>
		public D2ElementStruct GetElementParams(ElementRef element)
		{
			// Returns null when the base finds no parameters; a non-null result that is not a 2D
			// record is reported through Traceur.Assert, and the as cast yields null.
			BaseElementStruct elementParams = base.GetElementParams(element);
			D2ElementStruct result = null;
			if (elementParams != null)
			{
				result = elementParams as D2ElementStruct;
				Traceur.Assert(result != null);
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Retourne le type d'un élément 
		/// </summary>
		public unsafe D2ElementType GetElementType(ElementRef element)
		{
			Prolog();
			// Throws ArgumentException for a missing element before converting the native type.
			D2ElementType result = D2ElementTypeConverter.ToD2DElementType(FindD2DElementAndCheck(element)->type);
			GC.KeepAlive(this);
			return result;
		}
		#endregion

		#region transformation
		/// <summary>
		/// Copies the stored record into a disposable wrapper with the file's attribute format,
		/// translates the copy and substitutes it for the original, returning SubstituteElement's
		/// result; the copy is freed afterwards. The rotate, scale and transform methods below
		/// repeat this pattern.
		/// </summary>
		public unsafe Boolean TranslateElement(ElementRef elementRef, Vect2D vect)
		{
			D2ElementWrapperMem elementMem = null;
			Prolog();
			Boolean result;
			using (elementMem = new D2ElementWrapperMem(FindD2DElementAndCheck(elementRef), this.AttributesFormat))
			{
				elementMem.Translate(vect);
				result = SubstituteElement(elementRef, (D2ElementWrapper)elementMem);
			}
			// Keeps the file, and the native document behind it, reachable until the native calls
			// are done.
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Boolean RotateElement(ElementRef elementRef, Vect2D center, Double angle)
		{
			D2ElementWrapperMem elementMem = null;
			Prolog();
			Boolean result;
			using (elementMem = new D2ElementWrapperMem(FindD2DElementAndCheck(elementRef), this.AttributesFormat))
			{
				elementMem.Rotate(center, angle);
				result = SubstituteElement(elementRef, (D2ElementWrapper)elementMem);
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Boolean ScaleElement(ElementRef elementRef, Vect2D center, Double xFactor, Double yFactor)
		{
			D2ElementWrapperMem elementMem = null;
			Prolog();
			Boolean result;
			using (elementMem = new D2ElementWrapperMem(FindD2DElementAndCheck(elementRef), this.AttributesFormat))
			{
				elementMem.Scale(center, xFactor, yFactor);
				result = SubstituteElement(elementRef, (D2ElementWrapper)elementMem);
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Boolean ScaleElement(ElementRef elementRef, Double xFactor, Double yFactor)
		{
			D2ElementWrapperMem elementMem = null;
			Prolog();
			Boolean result;
			using (elementMem = new D2ElementWrapperMem(FindD2DElementAndCheck(elementRef), this.AttributesFormat))
			{
				elementMem.Scale(xFactor, yFactor);
				result = SubstituteElement(elementRef, (D2ElementWrapper)elementMem);
			}
			GC.KeepAlive(this);
			return result;
		}

		public unsafe Boolean TransformElement(ElementRef elementRef,
			Matrix2x2 transformMatrix, Vect2D translation)
		{
			D2ElementWrapperMem elementMem = null;
			Prolog();
			Boolean result;
			using (elementMem = new D2ElementWrapperMem(FindD2DElementAndCheck(elementRef), this.AttributesFormat))
			{
				elementMem.Transform(transformMatrix, translation);
				result = SubstituteElement(elementRef, (D2ElementWrapper)elementMem);
			}
			GC.KeepAlive(this);
			return result;
		}
		#endregion

		/// <summary>
		/// Attaches a wrapper directly to the stored record, without copying it, and measures it
		/// against the document.
		/// </summary>
		public unsafe Box2D GetElementBoundingBox(ElementRef elementRef)
		{
			Prolog();
			D2ElementWrapper element = new D2ElementWrapper(this.AttributesFormat);
			element.Attach(FindD2DElementAndCheck(elementRef));
			Box2D result = element.GetBoundingBox(this.Document);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Reads the point at dParameter on the stored element in place, without a copy.
		/// </summary>
		public unsafe Vect2D ParameterPointElement(ElementRef elementRef, Double dParameter)
		{
			Prolog();
			D2ElementWrapper element = new D2ElementWrapper(this.AttributesFormat);
			element.Attach(FindD2DElementAndCheck(elementRef));
			Vect2D result = element.ParameterPoint(dParameter);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Measures a record that need not be in the document: it is converted to a temporary
		/// native element, measured against this document and then freed. A null record raises
		/// ArgumentNullException.
		/// </summary>
		public Box2D MeasureElement(D2ElementStruct elementParams)
		{
			D2ElementWrapperMem element = null;
			Prolog();
			if (elementParams == null)
			{
				throw new ArgumentNullException();
			}
			Box2D result;
			using (element = new D2ElementWrapperMem(elementParams.ToD2DElement(this.AttributesFormat)))
			{
				result = element.GetBoundingBox(this.Document);
			}
			GC.KeepAlive(this);
			return result;
		}

		#region sélection des éléments du document
		/// <summary>
		/// Goal : Sélectionne les éléments d'un document 2D d'un quadrillage donné
		/// </summary>
		public unsafe List<ElementRef> BoxFind(Box2D pickBox, PickMethod pickMethod)
		{
			if (pickBox == null)
			{
				throw new ArgumentNullException();
			}
			Prolog();
			Int32 elementLabel;
			Int32 nodeId;
			ElementRef elementRef;
			List<ElementRef> selection = new List<ElementRef>();
			// Both wrappers are reused for every label and node and are detached after each use,
			// so the next Attach starts empty.
			D2ElementWrapper element = new D2ElementWrapper(this.AttributesFormat);
			D2ElementWrapper node = new D2ElementWrapper(this.AttributesFormat);
			// Labels are visited from the first valid one until GetNextValidLabel returns zero or
			// less.
			elementLabel = GetFirstValidLabel();
			while (elementLabel > 0)
			{
				element.Attach(FindD2DElementAndCheck(elementLabel));
				Boolean elementSelected = false;
				switch (pickMethod)
				{
					// Complete selects an element whose bounding box lies inside the pick box;
					// Partial selects one whose box merely intersects it.
					case PickMethod.Complete:
						{
							Box2D elementBoundingBox = element.GetBoundingBox(this.Document);
							if (pickBox.Contains(elementBoundingBox))
							{
								elementRef = new ElementRef(elementLabel);
								selection.Add(elementRef);
								elementSelected = true;
							}
						}
						break;
					case PickMethod.Partial:
						{
							Box2D elementBoundingBox = element.GetBoundingBox(this.Document);
							if (pickBox.IntersectsWith(elementBoundingBox))
							{
								elementRef = new ElementRef(elementLabel);
								selection.Add(elementRef);
								elementSelected = true;
							}
						}
						break;
					// An unknown method selects nothing and, after the report, falls through to
					// the node scan, where it also matches nothing.
					default:
						Traceur.Fail("PickMethod inconnu");
						break;
				}
				// When the whole element is not picked, nodes 2 to nodeCount are tested one by one
				// with the same rule, since the element was attached as node 1. For a three-node
				// element half inside the box under Complete, nodes 2 and 3 are each checked, and
				// only those lying inside are added as ElementRef(label, nodeId).
				if (!elementSelected)
				{
					Int32 nodeCount = element.GetNodeCount();
					for (nodeId = 2; nodeId <= nodeCount; ++nodeId)
					{
						node.Attach(FindD2DElementAndCheck(elementLabel, nodeId));
						Box2D nodeBoundingBox = node.GetBoundingBox(this.Document);
						switch (pickMethod)
						{
							case PickMethod.Complete:
								{
									if (pickBox.Contains(nodeBoundingBox))
									{
										ElementRef getElement = new ElementRef(elementLabel, nodeId);
										selection.Add(getElement);
									}
								}
								break;
							case PickMethod.Partial:
								{
									if (pickBox.IntersectsWith(nodeBoundingBox))
									{
										ElementRef getElement = new ElementRef(elementLabel, nodeId);
										selection.Add(getElement);
									}
								}
								break;
						}
						node.Detach();
					}
				}
				element.Detach();

				elementLabel = GetNextValidLabel(elementLabel);
			}

			return StripHidenElements(selection);
		}

		/// <summary>
		/// Uses Complete picking.
		/// </summary>
		public List<ElementRef> BoxFind(Box2D pickBox)
		{
			return BoxFind(pickBox, PickMethod.Complete);
		}
		#endregion

		#region autres
		/// <summary>
		/// Clonage
		/// </summary>
		public new D2File Clone()
		{
			return (D2File)base.Clone();
		}
		#endregion

		#region implémentation BaseFile
		public override UserRectF GetProjectedBoundingBox()
		{
			// Converts the document bounding box into a UserRectF.
			UserRectF result = UserRectF.FromBox2D(this.GetBoundingBox());
			GC.KeepAlive(this);
			return result;
		}

		public override unsafe Boolean CanUndo()
		{
			Prolog();
			// Undo is possible while the native document reports at least one undo mark.
			Boolean result = NativeMethods.D2Dactionmarkundocount(this.pDoc2D) > 0;
			GC.KeepAlive(this);
			return result;
		}

		public override unsafe Boolean CanRedo()
		{
			Prolog();
			Boolean result = NativeMethods.D2Dactionmarkredocount(this.pDoc2D) > 0;
			GC.KeepAlive(this);
			return result;
		}
		#endregion

		#region	ajout d'un élément à un autre
		/// <summary>
		/// Ajout d'un élément à un élément existant
		/// </summary>
		public ElementRef _AppendElementTo(Int32 label, D2ElementStruct element_params)
		{
			// Wraps the single record in a one-item list and delegates to _AppendElementsTo.
			List<D2ElementStruct> element_params_list = new List<D2ElementStruct>(1);
			element_params_list.Add(element_params);
			GC.KeepAlive(this);
			return this._AppendElementsTo(label, element_params_list);
		}
		#endregion

		#region accesseurs internes
		internal unsafe CMIAODoc2D* pDoc2D
		{
			get
			{
				// The cast throws InvalidCastException when Document is not a D2Doc.
				CMIAODoc2D* result = ((D2Doc)this.Document).pDoc2D;
				GC.KeepAlive(this);
				return result;
			}
		}
		#endregion

		#region fonctions auxiliaires de FindElement
		protected unsafe tag_d2d_element* FindD2DElementAndCheck(ElementRef elementRef)
		{
			var result = FindD2DElementAndCheck(elementRef.Label, elementRef.NodeId);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Central lookup: a null native record becomes ArgumentException, so callers get either a
		/// valid pointer or an exception.
		/// </summary>
		protected unsafe tag_d2d_element* FindD2DElementAndCheck(Int32 label, Int32 nodeId)
		{
			tag_d2d_element* d2dElement = FindD2DElement(label, nodeId);
			if (d2dElement == null)
			{
				throw new ArgumentException();
			}

			return d2dElement;
		}

		protected unsafe tag_d2d_element* FindD2DElementAndCheck(Int32 label)
		{
			// Node 1 addresses the element as a whole.
			return FindD2DElementAndCheck(label, 1);
		}
		#endregion

		#region implémentation BaseFile
		/// <summary>
		/// Returns false and leaves outElement untouched when nothing is found; otherwise any
		/// previous attachment is dropped before the new record is attached with the file's
		/// attribute format.
		/// </summary>
		protected sealed override unsafe Boolean FindElement(Int32 label, Int32 nodeId, BaseElementWrapper outElement)
		{
			if (outElement == null)
			{
				throw new ArgumentNullException();
			}

			Boolean result = false;
			D2ElementWrapper d2dOutElement = (D2ElementWrapper)outElement;
			var pD2DElement = FindD2DElement(label, nodeId);
			if (pD2DElement != null)
			{
				if (d2dOutElement.HasElement)
				{
					d2dOutElement.Detach();
				}
				
				d2dOutElement.Attach(pD2DElement, this.AttributesFormat);
				result = true;
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns null when no record exists, rather than throwing.
		/// </summary>
		protected sealed override unsafe BaseElementWrapper FindElement(Int32 label, Int32 nodeId)
		{
			D2ElementWrapper element = null;
			var pD2DElement = FindD2DElement(label, nodeId);
			if (pD2DElement != null)
			{
				element = new D2ElementWrapper(this.AttributesFormat);
				element.Attach(pD2DElement);
			}
			GC.KeepAlive(this);
			return element;
		}

		protected sealed override SupportedFormat QuerrySupportedFormat(String filename)
		{
			var result = SupportedFormat.Unsupported;
			// D2D is native, DXF and DWG support import and export, EMF and PDF are export only,
			// and any other extension is unsupported.
			switch (GetFileFormat(filename))
			{
				case FileFormat.D2D:
					result = SupportedFormat.Native;
					break;
				case FileFormat.DXF:
				case FileFormat.DWG:
					result = SupportedFormat.ImportExport;
					break;
				case FileFormat.EMF:
				case FileFormat.PDF:
					result = SupportedFormat.Export;
					break;
			}
			GC.KeepAlive(this);
			return result;
		}
		#endregion

		#region implémentation de la persistance et de l'undo/redo
		/// <summary>
		/// Sets an undo mark in the native document; the next three methods undo to it, redo, or
		/// clear the history.
		/// </summary>
		protected sealed override unsafe void OnMarkUndoRedo()
		{
			Prolog();
			NativeMethods.D2Dactionmark(this.pDoc2D);
			GC.KeepAlive(this);
		}

		protected sealed override unsafe void OnUndoToLastMark()
		{
			Prolog();
			NativeMethods.D2Dactionundo(this.pDoc2D, true);
			GC.KeepAlive(this);
		}

		protected sealed override unsafe void OnRedoToNextMark()
		{
			Prolog();
			NativeMethods.D2Dactionredo(this.pDoc2D);
			GC.KeepAlive(this);
		}

		protected sealed override unsafe void OnClearUndoRedo()
		{
			Prolog();
			NativeMethods.D2Dactionclear(this.pDoc2D);
			GC.KeepAlive(this);
		}
		#endregion

		#region fonctions auxiliaires privées
		/// <summary>
		/// Retourne le format physique du fichier
		/// </summary>
		static private FileFormat GetFileFormat(String filename)
		{
			// Example: "Plan.DXF" gives ".DXF", then "DXF", then "dxf" and FileFormat.DXF; a name
			// with no extension gives FileFormat.Unsupported.
			String extention = System.IO.Path.GetExtension(filename);
			//On élimine le point -> on obtient une chaîne vide si pas d'extension
			extention = extention.TrimStart(new char[] { '.' });
			// On passe en caractéres minuscules pour faire la comparaison
			extention = extention.ToLower();
			FileFormat result = FileFormat.Unsupported;
			if (extention == "d2d")
			{
				result = FileFormat.D2D;
			}
			else if (extention == "dxf")
			{
				result = FileFormat.DXF;
			}
			else if (extention == "dwg")
			{
				result = FileFormat.DWG;
			}
			else if (extention == "emf")
			{
				result = FileFormat.EMF;
			}
			else if (extention == "pdf")
			{
				result = FileFormat.PDF;
			}

			return result;
		}
		#endregion
	}
}
