/*
 * Abstract base for the managed parameter records of 2D elements, which it converts to and from
 * native element records. Each transformation copies the record into a temporary native element,
 * transforms the copy and rebuilds a new record through CreateFrom, which picks the concrete
 * subclass from the native type; the original record is left unchanged. Clone and CopyTo duplicate
 * records, and Compare tests two lists item by item. The internal helpers step pen widths through
 * a fixed table and convert whole lists to and from native list records.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using Commun.MyMath;
using Commun.MyDrawing;
using Commun.Various;

using GenericEngine;

namespace D2Engine
{
	/// <summary>
	/// Classe de base pour la structure d'un élément de travail 2D
	/// </summary>
	public abstract class D2ElementStruct : BaseElementStruct, ICloneable
	{
		#region constructeurs
		private protected D2ElementStruct()
			: base()
		{
		}
		#endregion

		#region accesseurs
		/// <summary>
		/// Concrete element kind; CreateFrom chooses the subclass from the native type, not from
		/// this property.
		/// </summary>
		public abstract D2ElementType Type
		{
			get;
		}

		/// <summary>
		/// Retourne l'élément D2D correspondant
		/// </summary>
		public abstract D2ElementWrapperMem ToD2DElement(DocAttributesFormat format);

		/// <summary>
		/// Récupère les paramètres à partir d'un élémentD2D
		/// </summary>
		public abstract void FromD2DElement(D2ElementWrapper element);

		#endregion

		#region transformations
		/// <summary>
		/// Returns a new translated record: ToD2DElement builds a native copy with the default
		/// document attribute format, the copy is moved, CreateFrom reads it back, and the using
		/// block frees the copy. A null copy raises InvalidOperationException. Rotate, both Scale
		/// overloads and Transform follow the same steps.
		/// </summary>
		public D2ElementStruct Translate(Vect2D vect)
		{
			D2ElementWrapperMem d2dElement = null;
			D2ElementStruct result;
			using (d2dElement = this.ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat))
			{
				if (d2dElement != null)
				{
					d2dElement.Translate(vect);
					result = CreateFrom(d2dElement);
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			// Keeps this record reachable until the native copy has been used and released.
			GC.KeepAlive(this);
			return result;
		}

		public D2ElementStruct Rotate(Vect2D center, Double angle)
		{
			D2ElementWrapperMem d2dElement = null;
			D2ElementStruct result;
			using (d2dElement = this.ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat))
			{
				if (d2dElement != null)
				{
					d2dElement.Rotate(center, angle);
					result = CreateFrom(d2dElement);
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		public D2ElementStruct Scale(Vect2D center, Double xFactor, Double yFactor)
		{
			D2ElementWrapperMem d2dElement = null;
			D2ElementStruct result;
			using (d2dElement = this.ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat))
			{
				if (d2dElement != null)
				{
					d2dElement.Scale(center, xFactor, yFactor);
					result = CreateFrom(d2dElement);
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		public D2ElementStruct Scale(Double xFactor, Double yFactor)
		{
			D2ElementWrapperMem d2dElement = null;
			D2ElementStruct result;
			using (d2dElement = this.ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat))
			{
				if (d2dElement != null)
				{
					d2dElement.Scale(xFactor, yFactor);
					result = CreateFrom(d2dElement);
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		public D2ElementStruct Transform(Matrix2x2 transformMatrix, Vect2D translation)
		{
			D2ElementWrapperMem d2dElement = null;
			D2ElementStruct result;
			using (d2dElement = this.ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat))
			{
				if (d2dElement != null)
				{
					d2dElement.Transform(transformMatrix, translation);
					result = CreateFrom(d2dElement);
				}
				else
				{
					throw new InvalidOperationException();
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Defaults to an ordinary rotation; subclasses may override it.
		/// </summary>
		public virtual D2ElementStruct InvariantRotate(Vect2D center, Double angle)
		{
			return this.Rotate(center, angle);
		}

		/// <summary>
		/// Retourne des sous-élément ou un élément vide s'il n'y a pas de sous élément
		/// </summary>
		virtual public List<D2ElementStruct> Break()
		{
			Traceur.Error("D2ElementStruct::Break() pas implémenté");
			return null;
		}
		#endregion

		#region clonage
		/// <summary>
		/// Creates an empty instance of the runtime type, which therefore needs a parameterless
		/// constructor, then lets CopyTo fill it. A subclass that does not override CopyTo yields a
		/// clone holding default values.
		/// </summary>
		public new D2ElementStruct Clone()
		{
			D2ElementStruct result = (D2ElementStruct)Activator.CreateInstance(this.GetType());
			this.CopyTo(result);
			return result;
		}
		#endregion

		#region comparaison
		/// <summary>
		/// Returns 0 when both lists are the same instance, both null, or equal in length with
		/// pairwise matching items; a null list sorts first and a shorter list sorts before a
		/// longer one. Equal-length lists with any differing pair give -1 whichever side is larger,
		/// so for equal lengths the result tells only whether the items match.
		/// </summary>
		public static int Compare(List<D2ElementStruct> left, List<D2ElementStruct> right)
		{
			Int32 result = 0;
			if (left != right)
			{
				if (left == null)
				{
					result = -1;
				}
				else if (right == null)
				{
					result = 1;
				}
				else
				{
					var leftCount = left.Count;
					var rightCount = right.Count;
					if (leftCount < rightCount)
					{
						result = -1;
					}
					else if (leftCount > rightCount)
					{
						result = 1;
					}
					else
					{
						for (int i = 0; i < leftCount; ++i)
						{
							var leftElem = left[i];
							var rightElem = right[i];
							// A pair matches when it is the same reference, including both null;
							// one null side, or Equals returning false, ends the scan.
							if ((leftElem != rightElem)
								&& ((leftElem == null)
									|| (rightElem == null)
									|| !leftElem.Equals(rightElem))
								)
							{
								result = -1;
								break;
							}
						}
					}
				}

			}
			return result;
		}
		#endregion

		#region conversions
		/// <summary>
		/// Typed form of CreateFrom; the cast throws InvalidCastException when the native type maps
		/// to another subclass.
		/// </summary>
		public static _T CreateFrom<_T>(D2ElementWrapper d2dElement) where _T : D2ElementStruct
		{
			return (_T)CreateFrom(d2dElement);
		}

		/// <summary>
		/// Constructeur de l'objet approprié selon les valeurs de type contenues dans l'objet D2DL
		/// </summary>
		public static unsafe D2ElementStruct CreateFrom(D2ElementWrapper d2dElement)
		{
			// A wrapper with no attached record, or a record whose n_node is zero, ends in
			// ArgumentException.
			if ((d2dElement.pElement != null) && (d2dElement.pElement->n_node != 0))
			{
				D2ElementStruct d2dElementStruct = null;
				switch (d2dElement.Type)
				{
					case D2ElementType.Point:
						d2dElementStruct = new D2PointStruct();
						break;
					case D2ElementType.Line:
						d2dElementStruct = new D2LineStruct();
						break;
					case D2ElementType.Polygon:
						d2dElementStruct = new D2PolygonStruct();
						break;
					case D2ElementType.Circle:
						d2dElementStruct = new D2CircleStruct();
						break;
					case D2ElementType.Ellipse:
						d2dElementStruct = new D2EllipseStruct();
						break;
					case D2ElementType.CompCurve:
						d2dElementStruct = new D2CompCurveStruct();
						break;
					case D2ElementType.Area:
						d2dElementStruct = new D2AreaStruct();
						break;
					case D2ElementType.Text:
						d2dElementStruct = new D2TextStruct();
						break;
					case D2ElementType.TrueType:
						d2dElementStruct = new D2TrueTypeStruct();
						break;
					case D2ElementType.Dimension:
						d2dElementStruct = new D2DimensStruct();
						break;
					case D2ElementType.Set:
						d2dElementStruct = new D2SetStruct();
						break;
					case D2ElementType.Image:
						d2dElementStruct = new D2ImageStruct();
						break;
					case D2ElementType.BSpline:
						d2dElementStruct = new D2BSplineStruct();
						break;
					case D2ElementType.Nurbs:
						d2dElementStruct = new D2NurbsStruct();
						break;
					case D2ElementType.Arrow:
						d2dElementStruct = new D2ArrowStruct();
						break;
					// An unmapped type is reported through Traceur and then ends in the
					// ArgumentException below.
					default:
						Traceur.Fail(String.Empty);
						break;
				}
				#region initialisations des points spécifiques
				if (d2dElementStruct != null)
				{
					// Fills the new record from the native one through FromElement, which forwards
					// to FromD2DElement.
					d2dElementStruct.FromElement(d2dElement);
					return d2dElementStruct;
				}
				#endregion
				throw new ArgumentException();
			}

			throw new ArgumentException();
		}
		#endregion

		#region implémentation BaseElementStruct
		override public BaseElementWrapperMem ToElement(DocAttributesFormat format)
		{
			return ToD2DElement(format);
		}

		override public void FromElement(BaseElementWrapper element)
		{
			// The cast throws InvalidCastException for a wrapper that is not a 2D one.
			FromD2DElement((D2ElementWrapper)element);
		}
		#endregion

		#region accesseurs internes
		/// <summary>
		/// Pen widths (mm) the width steps go through.
		/// </summary>
		private static readonly Double[] M_Widths = { 0.05, 0.1, 0.13, 0.18, 0.25, 0.35, 0.5, 0.7, 1.0, 1.4, 2.0 };

		internal static Double GetMinimumWidth()
		{
			return M_Widths[0];
		}

		internal static Double GetMaximumWidth()
		{
			return M_Widths[M_Widths.Length - 1];
		}

		/// <summary>
		/// The next width of the steps above width, or the maximum.
		/// </summary>
		internal static Double IncreaseWidth(Double width)
		{
			// Scans upward for the first step above width by more than 1e-9, so a width equal to a
			// step moves on: 0.3 gives 0.35, 0.35 gives 0.5, and 2.0 or more gives the maximum
			// 2.0.
			foreach (var step in M_Widths)
			{
				if (step > width + 1e-9)
					return step;
			}
			return GetMaximumWidth();
		}

		/// <summary>
		/// The next width of the steps below width, or the minimum.
		/// </summary>
		internal static Double DecreaseWidth(Double width)
		{
			// Scans downward for the first step below width by more than 1e-9: 0.35 gives 0.25,
			// 0.3 gives 0.25, and anything at or under 0.05 gives the minimum 0.05.
			for (int i = M_Widths.Length - 1; i >= 0; i--)
			{
				if (M_Widths[i] < width - 1e-9)
					return M_Widths[i];
			}
			return GetMinimumWidth();
		}

		/// <summary>
		/// Builds the engine's list of the elements' records (the caller's record owns it).
		/// </summary>
		internal static unsafe tag_d2d_lelement ToD2DLElement(List<D2ElementStruct> elements, DocAttributesFormat format)
		{
			var list = new tag_d2d_lelement();
			// The native list is sized first so that ListItem can address each slot i below.
			D2Native.SetListCount(&list, elements.Count);
			for (int i = 0; i < elements.Count; ++i)
			{
				// Each element's native record is built, its contents are copied into slot i, and
				// the temporary is then freed by the using block.
				using (var element = elements[i].ToD2DElement(format))
				{
					D2Native.CopyContents(D2Native.ListItem(&list, i), element.pElement);
				}
			}
			return list;
		}

		internal static unsafe List<D2ElementStruct> FromD2DLElement(tag_d2d_lelement* d2dLelement, DocAttributesFormat format)
		{
			// The count comes from n_element; zero or less yields an empty list.
			var size = d2dLelement->n_element;
			List<D2ElementStruct> result = new List<D2ElementStruct>(size);
			if (0 < size)
			{
				// Reads the item array pointer stored sizeof(Int32) bytes past the start of the
				// list record.
				tag_d2d_lelement_item* items = *(tag_d2d_lelement_item**)((byte*)d2dLelement + sizeof(Int32));
				// i walks the items while j counts down from size, so the loop runs size times.
				for (int i = 0, j = size; j != 0; ++i, --j)
				{
					D2ElementWrapper d2dElement = new D2ElementWrapper(format);
					// Each item is viewed as a tag_d2d_element and turned into its concrete record
					// by CreateFrom, which throws ArgumentException for an empty or unmapped item.
					d2dElement.Attach((tag_d2d_element*)(items + i));
					var element = D2ElementStruct.CreateFrom(d2dElement);
					result.Add(element);
				}
			}
			return result;
		}
		#endregion

		#region méthodes à redéfinir
		/// <summary>
		/// Subclasses override this to copy their fields into target for Clone; the base copies
		/// nothing.
		/// </summary>
		virtual protected void CopyTo(D2ElementStruct target)
		{
		}
		#endregion

		#region implémentation ICLoneable
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
	}
}
