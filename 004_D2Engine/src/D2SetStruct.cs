/*
 * Groups other elements into one set element that owns a list of child structures. Pen and fill
 * colours, rotation, cloning and comparison are passed on to each child in turn, and null entries
 * are skipped after an assertion. Reading from the native engine walks a tag_d2d_lelement record:
 * a count followed by a pointer to a contiguous array of tag_d2d_element records, each turned into
 * its own structure by D2ElementStruct.CreateFrom. Writing builds that record again through
 * D2ElementStruct.ToD2DLElement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace D2Engine
{
	public sealed class D2SetStruct : D2ElementStruct, GenericEngine.ISetPenColor, GenericEngine.ISetFillColor
	{
		#region Champs
		public List<D2ElementStruct> Elements = new List<D2ElementStruct>();
		#endregion //Champs

		#region Constructeurs

		public D2SetStruct(List<D2ElementStruct> elements)
		{
			// Keeps the caller's list itself, so later changes to that list show up in the set.
			this.Elements = elements;
		}
		public D2SetStruct(): base()
		{
		}
		#endregion //Constructeurs

		#region Propriétés
		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Set;
			}
		}
		#endregion //Propriétés

		#region Méthodes publiques

		public void SetPenColor(System.Drawing.Color color)
		{
			if (this.Elements != null)
			{
				int lenElements = this.Elements.Count;
				for (int i = 0; i < lenElements; ++i)
				{
					D2ElementStruct elem = Elements[i];

					Commun.Various.Traceur.Assert(elem != null);
					if (elem != null)
						GenericEngine.BaseElementStruct.SetPenColor(elem, color);
				}
			}
		}
		public void SetFillColor(System.Drawing.Color color)
		{
			if (this.Elements != null)
			{
				int lenElements = this.Elements.Count;
				for (int i = 0; i < lenElements; ++i)
				{
					D2ElementStruct elem = Elements[i];

					Commun.Various.Traceur.Assert(elem != null);
					if (elem != null)
						GenericEngine.BaseElementStruct.SetFillColor(elem, color);
				}
			}
		}

		public override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if (element.Type != this.Type)
				throw new ArgumentException();
			
			tag_d2d_lelement *lelement = (tag_d2d_lelement*) element.pElement->Data;

			int numElements = lelement->count;
			this.Elements = new System.Collections.Generic.List<D2ElementStruct>(numElements);
			
			if (numElements > 0)
			{
				// Reads the array pointer stored right after the int count field of the record.
				byte *pData = *(byte**) ((byte*) lelement + sizeof(int));
				int offset = 0;
				int count = numElements;
				do
				{
					D2ElementWrapper elem = new D2ElementWrapper(element.AttributesFormat);
					// Attaches the wrapper to the current record in place; with a count of 3 the
					// offsets are 0, one record size and two record sizes.
					elem.Attach((tag_d2d_element*) (pData + offset));
					D2ElementStruct elemStr = D2ElementStruct.CreateFrom(elem);
					// Detached once CreateFrom has built the structure from the record.
					elem.Detach();

					this.Elements.Add(elemStr);
					offset += sizeof(tag_d2d_element);
				}
				while (--count != 0);
			}
		}
		/// <summary>
		/// Returns a new list holding the same child objects, not clones, with null entries
		/// dropped.
		/// </summary>
		public override List<D2ElementStruct> Break()
		{
			List<D2ElementStruct> elements = new List<D2ElementStruct>();

			if (this.Elements != null)
			{
				int lenElements = this.Elements.Count;
				elements.Capacity = lenElements;
				for (int i = 0; i < lenElements; ++i)
				{
					D2ElementStruct elem = Elements[i];

					Commun.Various.Traceur.Assert(elem != null);
					if (elem != null)
						elements.Add(elem);
				}
			}
			return elements;
		}
		/// <summary>
		/// Builds a new set with the inherited part copied and each child replaced by its own
		/// rotated result; a null child list gives a set with a null list.
		/// </summary>
		public override D2ElementStruct InvariantRotate(Commun.MyMath.Vect2D center, double angle)
		{
			D2SetStruct set = new D2SetStruct();
			base.CopyTo(set);

			if (this.Elements != null)
			{
				int lenElements = this.Elements.Count;
				for (int i = 0; i < lenElements; ++i)
				{
					D2ElementStruct elem = Elements[i];

					Commun.Various.Traceur.Assert(elem != null);
					if (elem != null)
						set.Elements.Add(elem.InvariantRotate(center, angle));
				}
			}
			else
				set.Elements = null;
			return set;
		}

		public override bool Equals(object obj)
		{
			bool result = this == obj;
			if (!result)
			{
				D2SetStruct s = obj as D2SetStruct;
				result = s != null
						 && D2ElementStruct.Compare(this.Elements, s.Elements) == 0;
			}
			return result;
		}
		#endregion //Méthodes publiques

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2SetStruct set = (D2SetStruct) target;
			base.CopyTo(set);
			
			if (this.Elements != null)
			{
				int lenElements = this.Elements.Count;
				// The target's list is cleared before filling, so it ends up holding clones of
				// this set's non-null children only.
				set.Elements.Clear();
				set.Elements.Capacity = lenElements;

				for (int i = 0; i < lenElements; ++i)
				{
					D2ElementStruct elem = Elements[i];

					Commun.Various.Traceur.Assert(elem != null);
					if (elem != null)
						set.Elements.Add(elem.Clone());
				}
			}
			else
				set.Elements = null;
		}
		#endregion //Méthodes internes

		/// <summary>
		/// Builds the engine's element record, with a record for each element.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			*(tag_d2d_lelement*)mem.pElement->Data = D2ElementStruct.ToD2DLElement(Elements ?? new List<D2ElementStruct>(), format);
			return mem;
		}
	}
}
